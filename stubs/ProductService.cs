// Stand-in for the maker's product catalogue (ProductService, Product, enumProductID, CommProduct): names, copyright and links held as plain data.
using System;
using System.Collections.Generic;

namespace Zenvitor.CommUtilities.Native.Common
{
    public enum enumProductID
    {
        SDP = 1,
        SARP = 2,
        VEP = 3,
        APOWERREC = 4,
        APOWERMIRROR = 5,
        LPO = 6,
        Free_Screen_Capture = 46,
        Branding_Screen_Capture = 47,
    }

    // The product's links are those the program hands CommNative, with its name and copyright.
    public class Product : CommProductInfo
    {
        public string Name { get; set; }
        public string CopyRight { get; set; }
    }

    public static class ProductService
    {
        const string Home = "https://www.vendor.example/";
        const string Copyright = "Copyright © 2024 Zenvitor. All rights reserved.";

        // Product id -> identify, name and page (a path under Home); 293 is the cloud service.
        static readonly Dictionary<int, string[]> products = new Dictionary<int, string[]>
        {
            { 1, new[] { "video-converter-studio", "Video Converter Studio", "video-converter-studio" } },
            { 2, new[] { "streaming-audio-recorder", "Streaming Audio Recorder", "streaming-audio-recorder" } },
            { 3, new[] { "video-editor", "Video Editor", "video-editor" } },
            { 4, new[] { "screen-recorder", "Screen Recorder", "screen-recorder" } },
            { 5, new[] { "screen-mirror", "Screen Mirror", "screen-mirror" } },
            { 6, new[] { "pdf-ocr", "PDF OCR", "pdf" } },
            { 46, new[] { "screen-capture-free", "Zenvitor Free Screen Capture", "free-screen-capture" } },
            { 47, new[] { "screen-capture-pro", "IxroRio Pro", "screen-capture-pro" } },
            { 293, new[] { "reccloud", "RecCloud", "cloud" } },
        };

        static string[] Find(int productId)
        {
            string[] item;
            if (!products.TryGetValue(productId, out item))
            {
                throw new ArgumentException("Unknown product id " + productId);
            }
            return item;
        }

        public static string GetCommProductIdentify(int productId)
        {
            return Find(productId)[0];
        }

        // The same data serves every language.
        public static Product GetProductInfo(int productId, string language, string appType = "", string channel = "", bool useCache = true)
        {
            string[] item = Find(productId);
            return new Product
            {
                Name = item[1],
                CopyRight = Copyright,
                HomeUrl = Home,
                ProductUrl = Home + item[2] + "/",
                ForumUrl = Home + "forum/",
                FAQUrl = Home + "faq/" + item[2] + "/",
                SupportUrl = Home + "support/",
                StoreUrl = Home + "store/" + item[2] + "/",
            };
        }
    }
}

namespace Zenvitor.CommUtilities
{
    using Zenvitor.CommUtilities.Native.Common;

    public class CommProduct
    {
        public static readonly CommProduct FreeScreenCapture = new CommProduct(enumProductID.Free_Screen_Capture);
        public static readonly CommProduct ScreenCapturePro = new CommProduct(enumProductID.Branding_Screen_Capture);

        readonly enumProductID id;

        CommProduct(enumProductID id)
        {
            this.id = id;
        }

        public string Name(string language)
        {
            return ProductService.GetProductInfo((int)id, language).Name;
        }

        public static string GetCopyright(string langCode)
        {
            return ProductService.GetProductInfo((int)enumProductID.Free_Screen_Capture, langCode).CopyRight;
        }
    }
}
