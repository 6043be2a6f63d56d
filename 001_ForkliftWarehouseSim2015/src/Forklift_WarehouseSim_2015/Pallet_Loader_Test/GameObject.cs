using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Pallet_Loader_Test
{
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
        public int AssignedShelf, ShelfNumber;

        public int SpeedLevel, AccelLevel, ResistLevel;

        //Constructor, sets position to 0, load texture and set it's origin
        public GameObject(Texture2D LoadedTexture)
        {
            Rotation = 0.0f;
            Position = Vector2.Zero;
            Sprite = LoadedTexture;
            ForkLiftCenter = new Vector2(Sprite.Width / 2, Sprite.Height / 2); 
            Center = Vector2.Zero;
            Alive = true;
            AssignedShelf = 0;
            ShelfNumber = 0;
            Colour = Color.White;

            SpeedLevel = 1;
            AccelLevel = 1;
            ResistLevel = 1;
        }

    }
}
