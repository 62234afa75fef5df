// Stand-in for the maker's CutilDotNet library (CutilDotNet.Translation.TrtMsg): the text translator.
// No translation catalogue is here, so a text comes back in its German default: the text of a
// "GROUP#id#text" marker without a "##context" suffix. Any other text is returned unchanged.
namespace CutilDotNet.Translation
{
    public static class TrtMsg
    {
        public enum Group
        {
            unknown,
            MAIN,
            ARCAD,
            GROUP_ARNT,
            ar,
            Ar,
            cadUIDotNet,
            utilDotNet
        }

        public static string Get(Group group, int id, string defaultText)
        {
            if (defaultText == null) return "";
            int context = defaultText.IndexOf("##");
            return context < 0 ? defaultText : defaultText.Substring(0, context);
        }

        public static string TranslateText(string text)
        {
            if (text == null) return null;
            string[] parts = text.Split(new[] { '#' }, 3);
            int id;
            if (parts.Length < 3 || parts[0].Length == 0 || !int.TryParse(parts[1], out id)) return text;
            return Get(Group.unknown, id, parts[2]);
        }
    }
}
