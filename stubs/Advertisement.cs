// Stand-in for the ads service: it shows no ad and prints that one was asked for.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show() => Engine.Say("ad requested (the ads stand-in shows none)");
    }
}
