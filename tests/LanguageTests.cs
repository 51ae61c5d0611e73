using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void LanguagesComeFromTheLangFolderAndMissingKeysFallBack()
        {
            // The test host's base directory is not this folder, so Lang.Init is pointed at the
            // Lang folder that the build copies next to the program (as Initilize does for the exe).
            string dir = Path.Combine(Path.GetDirectoryName(typeof(LanguageTests).Assembly.Location), "Lang");
            string german = Path.Combine(dir, "German.ini");
            File.WriteAllLines(german, new[] { "[Info]", "LanguageName=German", "DisplayName=Deutsch", "Code=de", "[Strings]", "ButtonSave=Speichern" });
            int changes = 0;
            LanguageProcessor.LangChangedEventHandler onChanged = () => changes++;
            try
            {
                LangEx.LangInitialized = false;
                Assert.Equal("#ButtonSave#", LangEx.Get("ButtonSave"));
                Zenvitor.CommUtilities.Native.Lang.Init(dir);
                LangEx.LangInitialized = true;
                Assert.Equal("Save", LangEx.Get("ButtonSave"));
                Assert.Equal("#NoSuchKey#", LangEx.Get("NoSuchKey"));

                var menu = new ToolStripMenuItem();
                LanguageProcessor.LoadUILangItems(menu);
                Assert.Equal(new[] { "简体中文", "English", "Deutsch" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                LanguageProcessor.LanguageChanged += onChanged;
                LanguageProcessor.ChangeLanguage("German");
                Assert.Equal(1, changes);
                Assert.Equal("German", AppConfig.AppLanguage);
                Assert.Equal("Speichern", LangEx.Get("ButtonSave"));
                Assert.Equal("Cancel", LangEx.Get("ButtonCancel"));
            }
            finally
            {
                LanguageProcessor.LanguageChanged -= onChanged;
                LanguageProcessor.ChangeLanguage("English");
                File.Delete(german);
            }
        }
    }
}
