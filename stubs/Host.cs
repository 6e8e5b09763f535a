// Stand-in for the web page that embeds the plug-in: it loads the app and runs it.
public static class Host
{
    public static void Main()
    {
        new HeaderTextWrapping.App().Run();
    }
}
