using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Pallet_Loader_Test
{
    /// <summary>
    /// The forklift, crates, shelves, oil slicks and crosshair are all of this type.
    /// </summary>
    class GameObject
    {
        //Texture object
        public Texture2D Sprite;
        //Position vector
        public Vector2 Position;
        public float Rotation;
        public Vector2 Center;
        public Color Colour;
        public Vector2 ForkLiftCenter;
        public bool Alive;
        public int AssignedShelf;
        public int ShelfNumber;
        public int SpeedLevel;
        public int AccelLevel;
        public int ResistLevel;

        //Constructor, sets position to 0, load texture and set it's origin
        public GameObject(Texture2D LoadedTexture)
        {
            Rotation = 0.0f;
            Position = Vector2.Zero;
            Sprite = LoadedTexture;
            // Integer halves, so odd sizes round down: a 65 by 33 texture gives (32, 16).
            ForkLiftCenter = new Vector2(Sprite.Width / 2, Sprite.Height / 2);
            Center = Vector2.Zero;
            Alive = true;
            AssignedShelf = 0;          //Shelf assigned to take next pallet
            ShelfNumber = 0;            //Shelf currently located at
            Colour = Color.White;       //Default base colour (we modify this for our own purposes)
            SpeedLevel = 1;
            AccelLevel = 1;
            ResistLevel = 1;
        }
    }

}
