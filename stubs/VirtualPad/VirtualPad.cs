// Stand-in for an Xbox 360 controller, for machines that have none (and no /dev/uinput).
// It is SDL2's virtual game controller, attached inside the game's own process to the SDL that
// MonoGame has loaded and started, so MonoGame's real GamePad path reads it as PlayerIndex.One.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

public static class VirtualPad
{
    // SDL_GameControllerButton order, under the names Game1 reads (Guide is XNA's BigButton).
    static readonly string[] Buttons = { "A", "B", "X", "Y", "Back", "BigButton", "Start", "LeftStick", "RightStick", "LeftShoulder", "RightShoulder", "DPadUp", "DPadDown", "DPadLeft", "DPadRight" };

    delegate uint WasInit(uint flags);
    delegate int AttachVirtual(int type, int axes, int buttons, int hats);
    delegate IntPtr Open(int deviceIndex);
    delegate int SetButton(IntPtr joystick, int button, byte value);
    delegate int SetAxis(IntPtr joystick, int axis, short value);

    static IntPtr sdl, joystick;

    static T Function<T>(string name) => Marshal.GetDelegateForFunctionPointer<T>(NativeLibrary.GetExport(sdl, name));

    // Attaches the controller once MonoGame has started SDL's joystick subsystem; false until then.
    public static bool Attach()
    {
        sdl = (IntPtr)Type.GetType("Sdl, MonoGame.Framework", true).GetField("NativeLibrary").GetValue(null);
        if (Function<WasInit>("SDL_WasInit")(0x200) == 0)
            return false;
        int device = Function<AttachVirtual>("SDL_JoystickAttachVirtual")(1, 6, Buttons.Length, 0);
        joystick = Function<Open>("SDL_JoystickOpen")(device);
        return joystick != IntPtr.Zero;
    }

    public static void Set(string button, bool down)
    {
        int index = Array.IndexOf(Buttons, button);
        if (index < 0)
            throw new ArgumentException("no button named " + button);
        Function<SetButton>("SDL_JoystickSetVirtualButton")(joystick, index, (byte)(down ? 1 : 0));
    }

    // The left thumbstick, as XNA reads it: x right, y up, each from -1 to 1.
    public static void Stick(float x, float y)
    {
        var setAxis = Function<SetAxis>("SDL_JoystickSetVirtualAxis");
        setAxis(joystick, 0, (short)(Math.Clamp(x, -1, 1) * 32767));
        setAxis(joystick, 1, (short)(Math.Clamp(-y, -1, 1) * 32767));
    }

    // One command a line: press BUTTON [ms] | hold BUTTON ms | stick X Y ms | wait ms. '#' starts a comment.
    public static void Run(TextReader commands)
    {
        string line;
        while ((line = commands.ReadLine()) != null)
        {
            var word = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (word.Length == 0)
                    continue;
                switch (word[0])
                {
                    case "press":
                    case "hold":
                        Set(word[1], true);
                        Thread.Sleep(word.Length > 2 ? int.Parse(word[2]) : 100);
                        Set(word[1], false);
                        Thread.Sleep(100);
                        break;
                    case "stick":
                        Stick(float.Parse(word[1]), float.Parse(word[2]));
                        Thread.Sleep(int.Parse(word[3]));
                        Stick(0, 0);
                        break;
                    case "wait":
                        Thread.Sleep(int.Parse(word[1]));
                        break;
                    default:
                        throw new FormatException("unknown command");
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.Error.WriteLine("VirtualPad: '" + line + "': " + e.Message);
            }
        }
    }
}

// Run by .NET before the game's Main when DOTNET_STARTUP_HOOKS names this assembly.
internal class StartupHook
{
    public static void Initialize()
    {
        new Thread(() =>
        {
            while (!VirtualPad.Attach())
                Thread.Sleep(50);
            Console.Error.WriteLine("VirtualPad: controller attached; reading commands from standard input");
            VirtualPad.Run(Console.In);
        }) { IsBackground = true }.Start();
    }
}
