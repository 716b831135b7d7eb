namespace Sabar2.Properties
{
    public enum RememberServiceEnum
    {
        LAST,SPECIFIED
    }

    public enum RememberUserNameEnum
    {
        NONE,LAST,SPECIFIED
    }
}
