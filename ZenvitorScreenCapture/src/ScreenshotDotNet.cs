/*
 * Works out localized addresses for two web tool pages from the application's configured language.
 * Both properties turn AppConfig.AppLanguage into a short code through Lang.GetLangCode on every
 * read, so a language change takes effect at once with nothing cached. Both then switch over the
 * same set of codes. Any code with no case falls through to an address that has no language
 * folder.
 */
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.ScreenCapture
{
    public static class ScreenshotDotNet
    {
        /// <summary>
        /// Address of the webpage screenshot tool page. For example, a language whose code is "de"
        /// returns the /de/ page, while a code with no case, such as "ru", returns the default.
        /// </summary>
        public static string WebpageScreenshotUrl
        {            
            get {
                string currentLangCode = Lang.GetLangCode(AppConfig.AppLanguage);

                switch (currentLangCode)
                {
                    case "fr":
                        return "http://shots.example/fr/capture-page-web.html";
                    case "de":
                        return "http://shots.example/de/webseiten-screenshot.html";
                    case "it":
                        return "http://shots.example/it/fare-screenshot-pagina-web.html";
                    case "pt":
                        return "http://shots.example/pt/captura-de-tela-de-pagina-da-web.html";
                    case "es":
                        return "http://shots.example/es/capturador-de-paginas-web.html";
                    case "nl":
                        return "http://shots.example/nl/webpagina-screenshot.html";
                    case "jp":
                        return "http://shots.example/jp/webpage-screenshot.html";
                    case "tw":
                        return "http://shots.example/tw/webpage-screenshot.html";
                    case "hk":
                    // "hk" and "zh" share the /zh/ page, while "tw" keeps its own folder.
                    case "zh":
                        return "http://shots.example/zh/webpage-screenshot.html";
                    // Any other code gets the root-level page with no language folder and no .html
                    // suffix. This includes a code that GetLangCode returns for a language not
                    // listed here.
                    default:
                        return "http://shots.example/webpage-screenshot";
                }
            }
        }

        /// <summary>
        /// Address of the image upload page, chosen from the same codes in the same order as
        /// WebpageScreenshotUrl. A language added to one switch needs a matching case here before
        /// it gets a localized page.
        /// </summary>
        public static string ImageUploadUrl
        {
            get
            {
                string currentLangCode = Lang.GetLangCode(AppConfig.AppLanguage);

                switch (currentLangCode)
                {
                    case "fr":
                        return "http://shots.example/fr/hebergeur-image-gratuit.html";
                    case "de":
                        return "http://shots.example/de/kostenloser-bilduploader.html";
                    case "it":
                        return "http://shots.example/it/programma-per-caricare-immagini.html";
                    case "pt":
                        return "http://shots.example/pt/uploader-de-imagens-online.html";
                    case "es":
                        return "http://shots.example/es/herramienta-para-subir-imagenes.html";
                    case "nl":
                        return "http://shots.example/nl/gratis-afbeelding-uploader.html";
                    case "jp":
                        return "http://shots.example/jp/free-image-uploader.html";
                    case "tw":
                        return "http://shots.example/tw/free-image-uploader.html";
                    case "hk":
                    case "zh":
                        return "http://shots.example/zh/free-image-uploader.html";
                    default:
                        return "http://shots.example/free-image-uploader";
                }
            }
        }
    }
}
