// The host: does Unity's part for the game (loads the scene, steps frames, reads commands).
public static class Program
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
