/*
 * Fills a WinForms share menu with items for ten social sites, labelled in the chosen language.
 * Each public LoadShareTo overload passes its one control to _LoadShareTo, which clears the
 * control's items, sets its text from getLanguageTextShare, asks getShare for the ten site entries
 * and adds one menu item per entry with a localized tooltip. Each item keeps its ShareToInfo in
 * Tag, and clicking it hands that entry's URL to FileManager.OpenURL. The language tables match
 * both English and native language names, and any other value falls back to English.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace Zenvitor
{


namespace Utils
{

	public class ShareTo
	{

	public ShareTo()
	{
	}
	/// <summary>
	/// 獲取某語言的分享給關鍵字
	/// </summary>
	/// <param name="lang">語言</param>
	/// <returns>返回字首的那個單詞“分享至...”裡面的“分享至”</returns>
	private  static string getLanguageTextShareTo(string lang)
	{
	    // Both the English and the native name of a language select the same phrase, for example
	    // "German" and "Deutsch"; matching is exact and case-sensitive, so "german" or null falls
	    // through to "Share to".
	    switch (lang)
	    {
	        case "French":
	        case "Français":
	            return "Partager sur";
	        case "German":
	        case "Deutsch":
	            return "Teilen auf";
	        case "Italian":
	            return "Condividi con";
	        case "Spanish":
	        case "Español":
	            return "Compartir en";
	        case "PortugueseBrazil":
	        case "Portugese":
	            return "Partihar no";
	        case "Dutch":
	        case "Nederlands":
	            return "Delen via";
	        case "ChineseSimplified":
	        case "ChineseTraditional":
	            return "分享至";
	        case "Japanese":
	            return "Facebook で共有します";
	        case "Polish":
	        case "Polski":
	            return "Udostępnij w usłudze";
	        case "Русский":
	        case "Russian":
	            return "Отправить в";
	        case "Türkçe":
	        case "Turkish":
	            return "ortamında paylaş";
	        case "Ukrainian":
	            return "Опублікувати на";
	        default:
	            return "Share to";
	    }
	}

	/// <summary>
	/// 獲取某語言的分享
	/// </summary>
	/// <param name="lang">語言</param>
	/// <returns>返回字首的那個單詞“分享”裡面的“分享”</returns>
	private  static string getLanguageTextShare(string lang)
	{
	    // Uses the same keys as getLanguageTextShareTo and gives the bare verb for the button
	    // text; unknown languages get "Share".
	    switch (lang)
	    {
	            case "German":
	            case "Deutsch":
	                return "Teilen";
	            case "Spanish":
	            case "Español":
                return "Compartir";
	            case "French":
	            case "Français":
	                return "Partager";
	            case "Italian":
	                return "Condividi";
	            case "PortugueseBrazil":
	            case "Portugese":
	                return "Partihar";
	            case "Dutch":
	            case "Nederlands":
	                return "Delen";
	            case "ChineseSimplified":
	            case "ChineseTraditional":
	                return "分享";
	            case "Japanese":
	                return "共有";
	            case "Polish":
	            case "Polski":
	                return "Udostępnij";
	            case "Русский":
	            case "Russian":
	                return "Поделиться";
	            case "Türkçe":
	            case "Turkish":
	                return "Paylaş";
	            case "Ukrainian":
	                return "Опублікувати";
	            default:
	                return "Share";
	    }
	}

	/// <summary>
	/// 装载分享图标(沒有Handles放法加載到ContextMenuStrip上,否則ContextMenuStrip的Items就毀掉了)
	/// </summary>
	/// <param name="shareButton">要載入的分享按鈕(ContextMenuStrip餘暇版)原生控制項</param>
	/// <param name="shareText">需要分享的文本</param>
	/// <param name="shareUrl">需要分享的網址</param>
	/// <param name="lang">語言標識</param>
	/// <param name="foreColor">文字顏色</param>
	/// <remarks>載入的圖示有:facebook,twitter,google+,linkedin,myspace,Pinterest,tumblr,Digg,Stumbleupon,Bebo.</remarks>
	public  static void LoadShareTo(ContextMenuStrip shareButton,  string shareText,  string shareUrl,  string lang,  Color foreColor =new Color())
	{
	    // Passes the context menu in the third slot and null for the other two, so _LoadShareTo
	    // fills only this control.
	    _LoadShareTo(null, null, shareButton, shareText, shareUrl, lang, foreColor);
	}

	/// <summary>
	/// 装载分享图标(直接加載到ToolStripDropDownButton上就行了,不需要Handles.)
	/// </summary>
	/// <param name="shareButton">要載入的分享按鈕(ToolStripDropDownButton原生控制項)</param>
	/// <param name="shareText">需要分享的文本</param>
	/// <param name="shareUrl">需要分享的網址</param>
	/// <param name="lang">語言標識</param>
	/// <param name="foreColor">文字顏色</param>
	/// <remarks>載入的圖示有:facebook,twitter,google+,linkedin,myspace,Pinterest,tumblr,Digg,Stumbleupon,Bebo.</remarks>
	public  static void LoadShareTo(ToolStripDropDownButton shareButton,  string shareText,  string shareUrl,  string lang,  Color foreColor =new Color())
	{
	    // Only the drop-down slot is filled, so the items go to this button alone.
	    _LoadShareTo(null, shareButton, null, shareText, shareUrl, lang, foreColor);
	}

	/// <summary>
	/// 装载分享图标(只有UserControl才能使用ToolStripMenuItem.  直接加載到ToolStripMenuItem上就行了,不需要Handles)
	/// </summary>
	/// <param name="shareButton">要載入的分享按鈕(ToolStripMenuItem)原生控制項</param>
	/// <param name="shareText">需要分享的文本</param>
	/// <param name="shareUrl">需要分享的網址</param>
	/// <param name="lang">語言標識</param>
	/// <param name="foreColor">文字顏色</param>
	/// <remarks>載入的圖示有:facebook,twitter,google+,linkedin,myspace,Pinterest,tumblr,Digg,Stumbleupon,Bebo.</remarks>
	public  static void LoadShareTo(ToolStripMenuItem shareButton,  string shareText,  string shareUrl,  string lang,  Color foreColor =new Color())
	{
	    // Only the menu-item slot is filled.
	    _LoadShareTo(shareButton, null, null, shareText, shareUrl, lang, foreColor);
	}


	/// <summary>
	/// 装载分享图标(ContextMenuStrip,ToolStripDropDownButton,ToolStripMenuItem,  全適用,三選一. 但沒有Handles放法加載到ContextMenuStrip上,否則ContextMenuStrip的Items就毀掉了)
	/// </summary>
	/// <param name="shareButtonMenuItem">載入的分享按鈕(ToolStripMenuItem)原生控制項</param>
	/// <param name="shareButtonDropDown">要載入的分享按鈕(ToolStripDropDownButton)原生控制項</param>
	/// <param name="shareButtonContextMenu">要載入的分享按鈕(ContextMenuStrip),獨有的</param>
	/// <param name="shareText">需要分享的文本</param>
	/// <param name="shareUrl">需要分享的網址</param>
	/// <param name="lang">語言標識</param>
	/// <param name="foreColor">文字顏色</param>
	/// <remarks>載入的圖示有:facebook,twitter,google+,linkedin,myspace,Pinterest,tumblr,Digg,Stumbleupon,Bebo.</remarks>
	private  static void _LoadShareTo(ToolStripMenuItem shareButtonMenuItem, ToolStripDropDownButton shareButtonDropDown,  ContextMenuStrip shareButtonContextMenu,  string shareText,  string shareUrl,  string lang,  Color foreColor)
	{
	    // Existing items are cleared first, so calling this again replaces the menu instead of
	    // adding a second set.
	    if (shareButtonMenuItem != null)
	    {
	        shareButtonMenuItem.DropDownItems.Clear();
	        shareButtonMenuItem.Text = getLanguageTextShare(lang);
	    }
	    if (shareButtonDropDown != null)
	    {
	        shareButtonDropDown.DropDownItems.Clear();
	        shareButtonDropDown.Text = getLanguageTextShare(lang);
	    }
	    if (shareButtonContextMenu != null)
	    {
	        shareButtonContextMenu.Items.Clear();
	        shareButtonContextMenu.Text = getLanguageTextShare(lang);
	    }
	    // getShare builds fresh entries on every call, so each load creates new items.
	    ShareToInfo[] mysharelist = getShare(shareText, shareUrl);
		
		
	    foreach (ShareToInfo x in mysharelist) {
	        if (x != null) {
	            // A new item per entry is needed: a ToolStripItem belongs to one owner, and adding
	            // it to another collection moves it.
	            ToolStripMenuItem item = new ToolStripMenuItem(x.Name, x.Image);

	            item.Tag = x;
	            // getShare sizes the icons to 24×24, and turning scaling off keeps them at that
	            // size.
	            item.ImageScaling = ToolStripItemImageScaling.None;

	            // The default parameter value new Color() is the empty color; only a color other
	            // than it overrides the item's inherited text color.
	            if (! foreColor.Equals(new Color()))
	            {
	                item.ForeColor = foreColor;
	            }

	            // Japanese and Turkish place the phrase after the site name. Both the English and
	            // native Turkish keys are checked here.
	            if (lang != "Japanese" & lang != "Turkish" & lang != "Türkçe")
	            {
	                // Phrase then site name, for example "Teilen auf Facebook" for "German".
	                item.ToolTipText = string.Format("{0} {1}", getLanguageTextShareTo(lang), x.Name);
	            }
	            else
	            {
	                // Site name then phrase, for example "Facebook ortamında paylaş" for
	                // "Turkish".
	                item.ToolTipText = string.Format("{1} {0}", getLanguageTextShareTo(lang), x.Name);
	            }

	            // The lambda captures this iteration's item, so each click opens the URL stored in
	            // that item's own Tag.
	            item.Click += (s, e) => FileManager.OpenURL(((ShareToInfo) item.Tag).URL);

	            // Each public overload passes exactly one non-null control, so the item is added
	            // to a single owner.
	            if (shareButtonMenuItem != null)
	            {
	                shareButtonMenuItem.DropDownItems.Add(item);
	            }
	            if (shareButtonDropDown != null)
	            {
	                shareButtonDropDown.DropDownItems.Add(item);
	            }
	            if (shareButtonContextMenu != null)
	            {
	                shareButtonContextMenu.Items.Add(item);
	            }
	        }
	    }
	}

	/// <summary>
	/// 獲取社交網站分享接口,返回ShareToinfo對象型陣列.
	/// </summary>
	/// <param name="appText">要分享的文本</param>
	/// <param name="appUrl">要分享的網址</param>
	/// <returns>可以參考ShareToinfo對象</returns>
	public  static ShareToInfo[] getShare(string appText, string appUrl)
	{
	    // Both values pass through URL.Encode before being placed in query strings; the encoded
	    // forms are what appear in every URL.
	    appUrl = URL.Encode(appUrl);
	    appText = URL.Encode(appText);

	    // _max is the last index, so the loop fills all 10 slots, 0 to 9, and no entry is null;
	    // the index order is the menu order.
	    int _max = 9;
		ShareToInfo[] shareinfo=new ShareToInfo[10];
		
	    for (var i = 0; i <= _max; i++) {
	        shareinfo[i] = new ShareToInfo();
	    }
		
		
	    // Every icon is passed through ImageEffect.Zoom with this 24×24 size.
	    var icon_size = new Size(24, 24);

	    // The Facebook, Google+, Tumblr and Pinterest links carry only the URL, not the text.
	    shareinfo[0].Name = "Facebook";
	    shareinfo[0].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.facebook, icon_size);
	    shareinfo[0].URL = string.Format("http://www.facebook.com/sharer/sharer.php?u={0}", appUrl);

	    shareinfo[1].Name = "Twitter";
	    shareinfo[1].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.twitter, icon_size);
	    shareinfo[1].URL = string.Format("https://twitter.com/intent/tweet?url={0}&text={1}", appUrl, appText);

	    shareinfo[2].Name = "Google+";
	    shareinfo[2].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.google, icon_size);
	    shareinfo[2].URL = string.Format("https://plusone.google.com/_/+1/confirm?hl=en-US&url={0}", appUrl);

	    shareinfo[3].Name = "Tumblr";
	    shareinfo[3].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.tumblr, icon_size);
	    shareinfo[3].URL = string.Format("http://www.tumblr.com/share?v=3&u={0}", appUrl);

	    shareinfo[4].Name = "Myspace";
	    shareinfo[4].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.myspace, icon_size);
	    // {1} comes first in the format string, so the text goes into the t parameter and the URL
	    // into the u parameter.
	    shareinfo[4].URL = string.Format("http://www.myspace.com/Modules/PostTo/Pages/?t={1}&u={0}", appUrl, appText);

	    shareinfo[5].Name = "StumbleUpon";
	    shareinfo[5].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.stumbleupon, icon_size);
	    // The format string has no {1}, so string.Format ignores appText and only the URL is sent.
	    shareinfo[5].URL = string.Format("http://www.stumbleupon.com/badge/?url={0}", appUrl, appText);

	    shareinfo[6].Name = "LinkedIn";
	    shareinfo[6].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.linkedin, icon_size);
	    shareinfo[6].URL = string.Format("http://www.linkedin.com/shareArticle?mini=true&url={0}&title={1}", appUrl, appText);

	    shareinfo[7].Name = "Pinterest";
	    shareinfo[7].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.pinterest, icon_size);
	    shareinfo[7].URL = string.Format("http://pinterest.com/pin/create/button/?url={0}", appUrl);

	    shareinfo[8].Name = "Digg";
	    shareinfo[8].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.digg, icon_size);
	    shareinfo[8].URL = string.Format("http://digg.com/submit?phase=2&url={0}&title={1}", appUrl, appText);

	    shareinfo[9].Name = "Bebo";
	    shareinfo[9].Image = ImageEffect.Zoom(GarbeNor.My.Resources.Resources.bebo, icon_size);
	    shareinfo[9].URL = string.Format("http://www.bebo.com/c/share?Url={0}&Title={1}", appUrl, appText);

	    return shareinfo;
	}


	//分享信息對象建構。包括有:分享社交網站名東,分享社交網站圖示,分享社交網站鏈結。
	public class ShareToInfo
	{
	    /// <summary>
	    /// The constructor sets these to empty strings and a null image; getShare then sets all
	    /// three for each site.
	    /// </summary>
	    private string _Name;
	    private Image _Image;
	    private string _URL;

	    public ShareToInfo()
	    {
	        _Name = "";
	        _Image = null;
	        _URL = "";
	    }

	    public string Name {
	        get { return _Name; }
	        set { _Name = value; }
	    }

	    public Image Image {
	        get { return _Image; }
	        set { _Image = value; }
	    }

	    public string URL {
	        get { return _URL; }
	        set { _URL = value; }
	    }

	    /// <summary>
	    /// Returns the site name, so a list or a debugger shows the entry by name.
	    /// </summary>
	    public override string ToString()
	    {
	        return this.Name;
	    }
	}
	}

}

}
