/*
 * Builds the slide list for a rotator module from a list, news or gallery source and writes it,
 * with the display and transition settings from the edit form, to one XML file per module. A
 * switch on the chosen source fills a list of RotatorItem objects, and for news it also computes
 * each item's Link. One XmlTextWriter then writes a root element holding an images element, a
 * settings element and a transitions element, in that order. The item list and the news links must
 * be ready before writing starts. The writer reads form controls and fields of the partial class
 * such as mainPictureWidth, mainPictureHeight and urlEncodedDate.
 */
#region Using

using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

using DotNetNuke.Common;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Icons;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Entities.Tabs;
using DotNetNuke.Security;
using DotNetNuke.Framework;
using DotNetNuke.Services.Localization;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Services.Url.FriendlyUrl;
using DotNetNuke.UI.Utilities;

using EvriRen.Modules.LanraVexRotator.Entities;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.General;
using EvriRen.Modules.LanraVexRotator.Presets;
using EvriRen.Modules.LanraVexRotator.Gallery;
using EvriRen.Modules.LanraVexRotator.NewsModule;

#endregion


namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
	{
        #region Private Methods

        /// <summary>
        /// Collects the slides for the selected content source and writes them, with the display
        /// settings, to this module's XML settings file. Returns false when writing the XML
        /// throws. A non-numeric count or list id throws before the file is opened and leaves this
        /// method. A failure while building links or items also returns false; the file is still
        /// written with whatever items got through.
        /// </summary>
        private bool ExportRotatorXml()
        {
			// Starts true. The link-building catch, the item-writing catch and the outer writer
			// catch are the only places that set it false.
			bool rtnValue = true;
			
        	#region General Settings
        	
			// Starts as an empty list, not null. A news or gallery branch that is skipped, or a
			// source value with no case, still reaches the Count check in the XML section with
			// zero items and writes an empty images element.
			List<RotatorItem> arrRotatorItems = new List<RotatorItem>();
            // The source radio values are numbers (0 lists, 1 news, 3 gallery), so the cases and
            // the layout tests below compare with those.
            switch (rblContentSourceSelection.SelectedValue)
            {
                // List source. An empty list choice or count box fails Convert.ToInt32 here,
                // outside any try. Hiding unlocalized items is only asked for when a default
                // locale code is set; with an empty code the checkbox has no effect.
                case "0":

					// Items are requested in ImageOrder order and capped by the count box, and the
					// randomize checkbox is passed through as a flag.
					arrRotatorItems = EvriRen.Modules.LanraVexRotator.Entities.RotatorContentDB.GetContentByListID(
				        ModuleId,
				        Convert.ToInt32(ddlSelectListRS.SelectedValue),
				        Convert.ToInt32(tbxRotatorNumToRotate.Text),
				        "ImageOrder",
				        DefaultLocaleCode,
						cbRandomizeContent.Checked, 
						cbHideUnlocalizedItems.Checked && !String.IsNullOrEmpty(DefaultLocaleCode)
				        );
                    break;

                // News source. Without the news module, or without saved news settings for this
                // module, the case breaks early. The list stays empty and no links are built.
                case "1":


					if (!HasNewsModule) {
						break;
					}
					LanraVexRotatorNewsSettings settings = RotatorNewsController.GetRotatorNewsSettings(ModuleId);
					if (settings == null){
						break;
					}
					// Built for each export from the current portal settings, the current user and
					// the default locale.
					RotatorNewsController cont = new RotatorNewsController(PortalSettings, UserInfo, DefaultLocaleCode);
					// The row just saved (currentModule), not the one read before the save, which a
					// first save does not have.
					arrRotatorItems = cont.GetNewsItemsByRotatorSettings(currentModule, settings, queryAuthorId, queryGroupId, 0, 0);
                    // Get the news articles to add to the rotator
                    if (arrRotatorItems.Count > 0)
                    {
                        //Generate the required links

                        try
                        {
                            // Scratch variable used only as the out target of int.TryParse in the
                            // page case.
                            int tabID = 0;
                            // Read once, so every item in this pass uses the same URL style. When
                            // true, FriendlyUrlProvider is used with a tabid path; when false,
                            // Globals.NavigateURL is used with separate parameters.
                            bool useFriendly = DotNetNuke.Entities.Host.Host.UseFriendlyUrls;
                            // The whole loop sits inside one try. An exception from a tab lookup
                            // or URL call on any item stops the loop there, and later items keep
                            // whatever Link they were loaded with. All items are still written to
                            // the file.
                            foreach (RotatorItem rotatorItem in arrRotatorItems)
                            {
                                // ContentType decides how the Link is made. Matching is exact and
                                // case-sensitive, and a null type goes to the default case.
                                switch (rotatorItem.ContentType)
                                {
                                    // News articles link to the article on the item's own tab. The
                                    // news module id and article id come from the item, and the
                                    // path pieces between them are read from the resource table.
                                    case "newsarticle":

                                        // The link carries the recurrence id as an extra part only
                                        // when the news settings restrict to events and the item
                                        // has a RecurringID.
                                        if (settings.OnlyEvents && rotatorItem.RecurringID.HasValue)
                                        {
                                            // In the friendly form, the path is "tabid/" plus the
                                            // tab id and the resource-table pieces. urlEncodedDate
                                            // is added behind "?" only when it is not empty. The
                                            // page name is /Default.aspx when TitleLink is empty
                                            // or contains "^", for example "a^b"; otherwise it is
                                            // TitleLink followed by a resource-table suffix.
                                            if (useFriendly)
                                                rotatorItem.Link = FriendlyUrlProvider.Instance().FriendlyUrl(new TabController().GetTab(rotatorItem.TabID, PortalId, false), string.Concat(new object[] { "tabid/", rotatorItem.TabID, StringResources.LocalizedStrings.GetString(31054), rotatorItem.NewsModuleID, StringResources.LocalizedStrings.GetString(31074), rotatorItem.ArticleID, StringResources.LocalizedStrings.GetString(31100), rotatorItem.RecurringID.Value, urlEncodedDate != "" ? "?" + urlEncodedDate : "" }), string.IsNullOrEmpty(rotatorItem.TitleLink) || rotatorItem.TitleLink.Contains("^") ? "/Default.aspx" : rotatorItem.TitleLink + StringResources.LocalizedStrings.GetString(31160));
                                            else
                                                rotatorItem.Link = Globals.NavigateURL(rotatorItem.TabID, "", StringResources.LocalizedStrings.GetString(31174) + rotatorItem.NewsModuleID, StringResources.LocalizedStrings.GetString(31192) + rotatorItem.ArticleID, StringResources.LocalizedStrings.GetString(31216) + rotatorItem.RecurringID.Value, urlEncodedDate);
                                        }
                                        else
                                        {
                                            // The same two URL forms as the event case, without
                                            // the recurrence part. urlEncodedDate goes behind "?"
                                            // in the friendly form and is passed as a plain extra
                                            // parameter to NavigateURL.
                                            if (useFriendly)
                                                rotatorItem.Link = FriendlyUrlProvider.Instance().FriendlyUrl(new TabController().GetTab(rotatorItem.TabID, PortalId, false), string.Concat(new object[] { "tabid/", rotatorItem.TabID, StringResources.LocalizedStrings.GetString(31054), rotatorItem.NewsModuleID, StringResources.LocalizedStrings.GetString(31074), rotatorItem.ArticleID, urlEncodedDate != "" ? "?" + urlEncodedDate : "" }), string.IsNullOrEmpty(rotatorItem.TitleLink) || rotatorItem.TitleLink.Contains("^") ? "/Default.aspx" : rotatorItem.TitleLink + StringResources.LocalizedStrings.GetString(31160));
                                            else
                                                rotatorItem.Link = Globals.NavigateURL(rotatorItem.TabID, "", StringResources.LocalizedStrings.GetString(31174) + rotatorItem.NewsModuleID, StringResources.LocalizedStrings.GetString(31192) + rotatorItem.ArticleID, urlEncodedDate);
                                        }
                                        break;
                                    // A link item holds its target URL in DetailTypeData, which is
                                    // used without change.
                                    case "link":
                                        rotatorItem.Link = rotatorItem.DetailTypeData;
                                        break;
                                    case "javascript":
                                        // The stored data is the script, run from a
                                        // "javascript:" link.
                                        rotatorItem.Link = "javascript:" + rotatorItem.DetailTypeData;
                                        break;
                                    // A page item holds a tab id as text. For example, "57" links
                                    // to tab 57 in this portal, while "abc" or an empty value
                                    // fails TryParse and gets the do-nothing link.
                                    case "page":
                                        if (int.TryParse(rotatorItem.DetailTypeData, out tabID))
                                        {
                                            if (useFriendly)
                                                rotatorItem.Link = FriendlyUrlProvider.Instance().FriendlyUrl(new TabController().GetTab(tabID, PortalId, false), "tabid/" + tabID.ToString());
                                            else
                                                rotatorItem.Link = Globals.NavigateURL(tabID);
                                        }
                                        else
                                            rotatorItem.Link = "javascript:void(0);";
                                        break;
                                    // Any other content type gets a link that does nothing when
                                    // clicked.
                                    default:
                                        rotatorItem.Link = "javascript:void(0);";
                                        break;
                                }
                            }
                        }
                        catch { rtnValue = false; }
                    }
                    break;

                // Gallery source, used only when the gallery module is present. There is no list
                // id here, only the count, the order column, the locale and the randomize flag. A
                // non-numeric count throws out of the method here too.
                case "3":
					if (HasGalleryModule) {
						arrRotatorItems = EvriRen.Modules.LanraVexRotator.Gallery.GalleryContentDB.SelectGalleryLocContent(
						ModuleId,
						Convert.ToInt32(tbxRotatorNumToRotate.Text),
						"ImageOrder",
						DefaultLocaleCode,
						cbRandomizeContent.Checked);
					}
                    break;

                default: break;
            }
			
        	#endregion
        	
            #region GENERATE XML SETTINGS FILE
            
            // The Settings folder under the control's own path, mapped to a disk path and created
            // on the first export.
            string NetPath = Server.MapPath(ControlPath + "Settings/");
            if (!Directory.Exists(NetPath))
                Directory.CreateDirectory(NetPath);
            // The file name is the folder, the module id and a fixed resource-table suffix. Each
            // module has one file, and the writer below replaces it on every export.
            string fileLocationRelative = string.Concat(NetPath, ModuleId, StringResources.LocalizedStrings.GetString(10400));

            // Scratch strings that the item branches overwrite for each item before writing.
            string imageMapPath = string.Empty;
            string imgContent = string.Empty;
            
            //Create and style XML writer (write out an xml settings file)
            XmlTextWriter writer = new XmlTextWriter(fileLocationRelative, System.Text.Encoding.UTF8);
            
            // The writer is created outside this try, so failing to open the file throws out of
            // the method instead of returning false. Inside the try, any exception sets the result
            // false, and the finally still closes the file.
            try
            {
                // Writes the XML declaration, which names UTF-8 as the writer's encoding.
                writer.WriteStartDocument();
                // The root element is named by a resource-table string. The images, settings and
                // transitions elements all sit inside it.
                writer.WriteStartElement(StringResources.LocalizedStrings.GetString(31384));

                // The images element is always written, even for an empty list, so a reader always
                // finds it.
                writer.WriteStartElement(RotatorXMLConstants.XML_IMAGES);

				// An empty list skips straight to closing the images element.
				if (arrRotatorItems.Count > 0) {
					// An exception on any item ends the item list at that point and makes the
					// result false. The settings below are still written.
					try {
						// The branch is picked by an is*Source flag or by the radio value, and the
						// news test runs first. A set flag can therefore pick a branch that
						// differs from the radio choice.
						if (isNewsSource || rblContentSourceSelection.SelectedValue == "1") {
							// News images share one folder per module under the portal home
							// directory. For example, home "/Portals/0/" and module 12 give
							// "/Portals/0/" + ROTATOR_IMAGE_FOLDER + "12/".
							imageMapPath = PortalSettings.HomeDirectory
											+ RotatorXMLConstants.ROTATOR_IMAGE_FOLDER
											+ ModuleId.ToString() + "/";
							// Every apostrophe in the path becomes a forward slash.
							imageMapPath = imageMapPath.Replace('\'', '/');

							foreach (RotatorItem rotatorItem in arrRotatorItems) {
								writer.WriteStartElement(RotatorXMLConstants.XML_FILE);
								//'Write image URL attribute
								writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
								// Each news image's path is the module folder plus the item's
								// FileSystemName.
								writer.WriteString(string.Concat(imageMapPath, rotatorItem.FileSystemName));
								writer.WriteEndAttribute();

								//'Write image title attribute
								writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_TITLE);
								writer.WriteString(rotatorItem.Title);
								writer.WriteEndAttribute();

								//'Write image info
								writer.WriteStartElement(RotatorXMLConstants.XML_IMG_INFO);
								// The info text is the title in a div, then the HTML-decoded
								// description, then a line break. WriteString escapes "<", ">" and
								// "&", so the markup is stored as escaped text and comes back as
								// markup when the element's text is read.
								writer.WriteString(string.Concat("<div>", rotatorItem.Title, "</div>", Server.HtmlDecode(rotatorItem.Description), "<br />"));
								writer.WriteEndElement();

								//'Write image link
								writer.WriteStartElement(RotatorXMLConstants.XML_IMG_LINK);
								writer.WriteStartAttribute(RotatorXMLConstants.XML_LINK_URL);
								// This is the Link set in the news loop above. Items the loop did
								// not reach keep the Link they were loaded with.
								writer.WriteString(rotatorItem.Link);
								writer.WriteEndAttribute();

								writer.WriteStartAttribute(RotatorXMLConstants.XML_LINK_WINDOWS);
								// Every link opens in the same window.
								writer.WriteString("_self");
								writer.WriteEndAttribute();

								writer.WriteEndElement();

								//End the image
								writer.WriteEndElement();
							}
						}
						else if (isListSource || this.rblContentSourceSelection.SelectedValue == "0")
						{
							// In the list source, file items become image entries with a link. FLV
							// and HTML items become video or SWF entries chosen by extension.
							// Items of any other type write nothing.
							foreach (RotatorItem ri in arrRotatorItems) {
								imgContent = ri.FileLocation;

								// The list-folder part of FileLocation is swapped for the module
								// folder plus the file name: the resource-table prefix followed by
								// the list id and "/" is replaced with the module id, "/" and
								// FileSystemName. For example, list 5, module 12 and a.jpg turn
								// prefix + "5/" into "12/a.jpg". Without a match, the location is
								// written unchanged.
								if (ri.ContentType == RotatorXMLConstants.XML_FILE) {
									imgContent = imgContent.Replace((StringResources.LocalizedStrings.GetString(31614) + ddlSelectListRS.SelectedValue + "/"), (ModuleId.ToString() + "/" + ri.FileSystemName));

									imageMapPath = imgContent.Replace('\'', '/');
									writer.WriteStartElement(RotatorXMLConstants.XML_FILE);
									//'Write image URL attribute
									writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
									writer.WriteString(imageMapPath);
									writer.WriteEndAttribute();

									//'Write image title attribute
									writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_TITLE);
									writer.WriteString(ri.Title);
									writer.WriteEndAttribute();

									//'Write image info
									writer.WriteStartElement(RotatorXMLConstants.XML_IMG_INFO);
									writer.WriteString(string.Concat("<div>", ri.Title, "</div>", Server.HtmlDecode(ri.Description), "<br />"));
									writer.WriteEndElement();

									//'Write image link
									writer.WriteStartElement(RotatorXMLConstants.XML_IMG_LINK);
									writer.WriteStartAttribute(RotatorXMLConstants.XML_LINK_URL);
									// List items keep the Link they were loaded with, because no
									// link is built for this source.
									writer.WriteString(ri.Link);
									writer.WriteEndAttribute();

									writer.WriteStartAttribute(RotatorXMLConstants.XML_LINK_WINDOWS);
									writer.WriteString("_self");
									writer.WriteEndAttribute();

									writer.WriteEndElement();

									//End the image
									writer.WriteEndElement();
								}
								else if (ri.ContentType == RotatorXMLConstants.XML_FLV) {
									// For FLV-type list items, the path written is FileLocation
									// plus FileSystemName.
									imageMapPath = imgContent.Replace('\'', '/');
									// The extension of FileSystemName is compared in lower case,
									// so "Intro.F4V" matches. Both .flv and .f4v give an FLV
									// element.
									if ((Path.GetExtension(ri.FileSystemName).ToLower() == ".flv") || (Path.GetExtension(ri.FileSystemName).ToLower() == ".f4v")) {
										//Generate a separate FLV Image Writer Element
										writer.WriteStartElement(RotatorXMLConstants.XML_FLV);
										//'Write image URL attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(imageMapPath + ri.FileSystemName);
										writer.WriteEndAttribute();

										//'Write image title attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_TITLE);
										writer.WriteString(ri.Title);
										writer.WriteEndAttribute();

										//'Write width attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_WIDTH);
										// The video size is the main picture size, the same values
										// the settings element carries.
										writer.WriteString(mainPictureWidth.ToString());
										writer.WriteEndAttribute();

										//'Write height attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_HEIGHT);
										writer.WriteString(mainPictureHeight.ToString());
										writer.WriteEndAttribute();

										//'Write autoplay attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_AUTOPLAY);
										// Each video entry carries autoplay "0" whatever the
										// form's autoplay box holds.
										writer.WriteString("0");
										writer.WriteEndAttribute();

										//Write the source to the FLV player, creator and icon
										writer.WriteStartElement(RotatorXMLConstants.XML_FILE);
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(this.ControlPath + RotatorXMLConstants.FLV_PLAYER_PATH);
										writer.WriteEndAttribute();
										writer.WriteEndElement();

										//'Close FLV Tag
										writer.WriteEndElement();
									}
									else if (Path.GetExtension(ri.FileSystemName).ToLower() == ".swf") {
										//Generate a separate SWF Image Writer Element
										writer.WriteStartElement(RotatorXMLConstants.XML_SWF);
										//'Write image URL attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										// SWF entries use the same path rule as FLV entries. An
										// item of this type with any other extension writes no
										// element.
										writer.WriteString(imageMapPath + ri.FileSystemName);
										writer.WriteEndAttribute();

										//'Write image title attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_TITLE);
										writer.WriteString(ri.Title);
										writer.WriteEndAttribute();

										//'Write width attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_WIDTH);
										writer.WriteString(mainPictureWidth.ToString());
										writer.WriteEndAttribute();

										//'Write height attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_HEIGHT);
										writer.WriteString(mainPictureHeight.ToString());
										writer.WriteEndAttribute();

										//'Write autoplay attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_AUTOPLAY);
										writer.WriteString("0");
										writer.WriteEndAttribute();

										//Write the source to the FLV player, creator and icon
										writer.WriteStartElement(RotatorXMLConstants.XML_FILE);
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(this.ControlPath + RotatorXMLConstants.FLV_PLAYER_PATH);
										writer.WriteEndAttribute();
										writer.WriteEndElement();

										//'Close SWF Tag
										writer.WriteEndElement();
									}
								}
								else if (ri.ContentType == RotatorXMLConstants.XML_HTML) {
									// HTML-type list items take the extension from FileLocation,
									// but the path written is FileSystemName alone, without the
									// folder prefix used for FLV-type items.
									imageMapPath = ri.FileLocation.Replace('\'', '/');
									if ((Path.GetExtension(ri.FileLocation).ToLower() == ".flv") || (Path.GetExtension(ri.FileLocation).ToLower() == ".f4v")) {
										//Generate a separate FLV Image Writer Element
										writer.WriteStartElement(RotatorXMLConstants.XML_FLV);
										//'Write image URL attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(ri.FileSystemName);
										writer.WriteEndAttribute();

										//'Write image title attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_TITLE);
										writer.WriteString(ri.Title);
										writer.WriteEndAttribute();

										//'Write width attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_WIDTH);
										writer.WriteString(mainPictureWidth.ToString());
										writer.WriteEndAttribute();

										//'Write height attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_HEIGHT);
										writer.WriteString(mainPictureHeight.ToString());
										writer.WriteEndAttribute();

										//'Write autoplay attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_AUTOPLAY);
										writer.WriteString("0");
										writer.WriteEndAttribute();

										//Write the source to the FLV player, creator and icon
										writer.WriteStartElement(RotatorXMLConstants.XML_FILE);
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(this.ControlPath + RotatorXMLConstants.FLV_PLAYER_PATH);
										writer.WriteEndAttribute();
										writer.WriteEndElement();

										//'Close FLV Tag
										writer.WriteEndElement();
									}
									else if (Path.GetExtension(ri.FileLocation).ToLower() == ".swf") {
										//Generate a separate SWF Image Writer Element
										writer.WriteStartElement(RotatorXMLConstants.XML_SWF);
										//'Write image URL attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(ri.FileSystemName);
										writer.WriteEndAttribute();

										//'Write image title attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_TITLE);
										writer.WriteString(ri.Title);
										writer.WriteEndAttribute();

										//'Write width attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_WIDTH);
										writer.WriteString(mainPictureWidth.ToString());
										writer.WriteEndAttribute();

										//'Write height attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_HEIGHT);
										writer.WriteString(mainPictureHeight.ToString());
										writer.WriteEndAttribute();

										//'Write autoplay attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_AUTOPLAY);
										writer.WriteString("0");
										writer.WriteEndAttribute();

										//Write the source to the FLV player, creator and icon
										writer.WriteStartElement(RotatorXMLConstants.XML_FILE);
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(this.ControlPath + RotatorXMLConstants.FLV_PLAYER_PATH);
										writer.WriteEndAttribute();
										writer.WriteEndElement();


										//'Close SWF Tag
										writer.WriteEndElement();
									}
								}
							}
						}
						else if (isGallerySource || rblContentSourceSelection.SelectedValue == "3") {
							// In the gallery source, file items become image entries without a
							// link element. FLV items become video or SWF entries, and items of
							// any other type write nothing.
							string fileName = string.Empty;
							foreach (RotatorItem ri in arrRotatorItems) {
								if (ri.ContentType == RotatorXMLConstants.XML_FILE) {
									// The text after the last "/", that is the file name. For
									// example, "a/b/c.jpg" gives "c.jpg". With no slash,
									// LastIndexOf returns -1 and the whole name is kept.
									fileName = ri.FileName.Substring(ri.FileName.LastIndexOf("/") + 1);
									// Gallery images are written under the rotator module's own
									// folder under the portal home directory, using only the file
									// name cut out above.
									imageMapPath = PortalSettings.HomeDirectory
												+ RotatorXMLConstants.ROTATOR_IMAGE_FOLDER
												+ ModuleId.ToString() + "/";
									imageMapPath = imageMapPath.Replace('\'', '/');
									writer.WriteStartElement(RotatorXMLConstants.XML_FILE);
									//'Write image URL attribute
									writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
									// For example, module 12 and "a/b/c.jpg" give the home
									// directory + ROTATOR_IMAGE_FOLDER + "12/c.jpg".
									writer.WriteString(imageMapPath + fileName);
									writer.WriteEndAttribute();

									//'Write image title attribute
									writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_TITLE);
									writer.WriteString(ri.Title);
									writer.WriteEndAttribute();

									//'Write image info
									writer.WriteStartElement(RotatorXMLConstants.XML_IMG_INFO);
									writer.WriteString(string.Concat("<div>", ri.Title, "</div>", Server.HtmlDecode(ri.Description), "<br />"));
									writer.WriteEndElement();

									//End the image
									writer.WriteEndElement();
								}
								else if (ri.ContentType == RotatorXMLConstants.XML_FLV) {
									// For gallery videos, the path is FileName cut before the last
									// match of a resource-table marker. If the marker is absent,
									// LastIndexOf returns -1 and Substring throws. The item catch
									// then ends the list and makes the result false.
									imageMapPath = ri.FileName;
									imageMapPath = imageMapPath.Substring(0, imageMapPath.LastIndexOf(StringResources.LocalizedStrings.GetString(31836)));
									imageMapPath = imageMapPath.Replace('\'', '/');

									// Here the extension comes from the item's FileExtension in
									// lower case, not from the name. The cut-down FileName is the
									// path for both FLV and SWF entries.
									if ((ri.FileExtension.ToLower() == ".flv") || (ri.FileExtension.ToLower() == ".f4v")) {
										//Generate a separate FLV Image Writer Element
										writer.WriteStartElement(RotatorXMLConstants.XML_FLV);
										//'Write image URL attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(imageMapPath);
										writer.WriteEndAttribute();

										//'Write image title attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_TITLE);
										writer.WriteString(ri.Title);
										writer.WriteEndAttribute();

										//'Write width attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_WIDTH);
										writer.WriteString(mainPictureWidth.ToString());
										writer.WriteEndAttribute();

										//'Write height attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_HEIGHT);
										writer.WriteString(mainPictureHeight.ToString());
										writer.WriteEndAttribute();

										//'Write autoplay attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_AUTOPLAY);
										writer.WriteString("0");
										writer.WriteEndAttribute();

										//Write the source to the FLV player, creator and icon
										writer.WriteStartElement(RotatorXMLConstants.XML_FILE);
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(this.ControlPath + RotatorXMLConstants.FLV_PLAYER_PATH);
										writer.WriteEndAttribute();
										writer.WriteEndElement();

										//'Close FLV Tag
										writer.WriteEndElement();
									}
									else if (ri.FileExtension.ToLower() == ".swf") {
										//Generate a separate SWF Image Writer Element
										writer.WriteStartElement(RotatorXMLConstants.XML_SWF);
										//'Write image URL attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(imageMapPath);
										writer.WriteEndAttribute();

										//'Write image title attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_TITLE);
										writer.WriteString(ri.Title);
										writer.WriteEndAttribute();

										//'Write width attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_WIDTH);
										writer.WriteString(mainPictureWidth.ToString());
										writer.WriteEndAttribute();

										//'Write height attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_HEIGHT);
										writer.WriteString(mainPictureHeight.ToString());
										writer.WriteEndAttribute();

										//'Write autoplay attribute
										writer.WriteStartAttribute(RotatorXMLConstants.XML_AUTOPLAY);
										writer.WriteString("0");
										writer.WriteEndAttribute();

										//Write the source to the FLV player, creator and icon
										writer.WriteStartElement(RotatorXMLConstants.XML_FILE);
										writer.WriteStartAttribute(RotatorXMLConstants.XML_FILE_PATH);
										writer.WriteString(this.ControlPath + RotatorXMLConstants.FLV_PLAYER_PATH);
										writer.WriteEndAttribute();
										writer.WriteEndElement();


										//'Close SWF Tag
										writer.WriteEndElement();
									}
								}
							}
						}
					}
					catch { rtnValue = false; }
				}
                
                
                //End of the images
                writer.WriteEndElement();
                
                //Write the setting information

                //General settings
                writer.WriteStartElement(RotatorXMLConstants.XML_SETTINGS);
                //'Write width attribute
                writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_WIDTH);
                // The settings element starts with the main picture size. Every other attribute is
                // copied from a form control as typed, with no checks, so an empty box gives an
                // empty attribute.
                writer.WriteString(mainPictureWidth.ToString());
                writer.WriteEndAttribute();

                //'Write height attribute
                writer.WriteStartAttribute(RotatorXMLConstants.XML_IMG_HEIGHT);
                writer.WriteString(mainPictureHeight.ToString());
                writer.WriteEndAttribute();

                //'Write loader color attribute
                writer.WriteStartAttribute(StringResources.LocalizedStrings.GetString(24800));
                // The attribute name comes from the resource table. Colour boxes hold hex digits
                // without a prefix, and "0x" is added here, so "FF8800" is written as "0xFF8800".
                writer.WriteString("0x" + tbxFCRLoaderColor.Text);
                writer.WriteEndAttribute();

                //'Write inner side color attribute
                writer.WriteStartAttribute(StringResources.LocalizedStrings.GetString(24826));
                writer.WriteString("0x" + tbxFCRInnerSideColor.Text);
                writer.WriteEndAttribute();

                //'Write side shadow alpha
                writer.WriteStartAttribute(RotatorXMLConstants.XML_FRAME_SIDE_SHADOW_ALPHA);
                // Alpha values are written as typed, with no prefix.
                writer.WriteString(tbxFCRSideShadowAlpha.Text);
                writer.WriteEndAttribute();

                //'Write drop shadow alpha
                writer.WriteStartAttribute(RotatorXMLConstants.XML_FRAME_DROP_SHADOW_ALPHA);
                writer.WriteString(tbxFCRDropShadowAlpha.Text);
                writer.WriteEndAttribute();

                //'Write drop shadow distance
                writer.WriteStartAttribute(RotatorXMLConstants.XML_FRAME_DROP_SHADOW_DISTANCE);
                // Shadow distance, scale and blur values also go in exactly as typed.
                writer.WriteString(tbxFCRDropShadowDistance.Text);
                writer.WriteEndAttribute();

                //'Write drop shadow scale
                writer.WriteStartAttribute(RotatorXMLConstants.XML_FRAME_DROP_SHADOW_SCALE);
                writer.WriteString(tbxFCRDropShadowScale.Text);
                writer.WriteEndAttribute();

                //'Write drop shadow blur X
                writer.WriteStartAttribute(RotatorXMLConstants.XML_FRAME_DROP_SHADOW_FBLURX);
                writer.WriteString(tbxFCRDropShadowBlurX.Text);
                writer.WriteEndAttribute();

                //'Write drop shadow blur Y
                writer.WriteStartAttribute(RotatorXMLConstants.XML_FRAME_DROP_SHADOW_BLURY);
                writer.WriteString(tbxFCRDropShadowBlurY.Text);
                writer.WriteEndAttribute();

                // side rotator menu distance X
                writer.WriteStartAttribute(RotatorXMLConstants.XML_MENU_DISTANCE_X);
                // Menu offsets are written as typed in both axes.
                writer.WriteString(tbxFCRMenuDistanceX.Text);
                writer.WriteEndAttribute();

                // side rotator menu distance Y
                writer.WriteStartAttribute(RotatorXMLConstants.XML_MENU_DISTANCE_Y);
                writer.WriteString(tbxFCRMenuDistanceY.Text);
                writer.WriteEndAttribute();

                //'Write menu color 1
                writer.WriteStartAttribute(RotatorXMLConstants.XML_MENU_COLOR_1);
                // The three menu colours get the same "0x" prefix as the other colour boxes.
                writer.WriteString("0x" + tbxFCRMenuColor1.Text);
                writer.WriteEndAttribute();

                //'Write menu color 2
                writer.WriteStartAttribute(RotatorXMLConstants.XML_MENU_COLOR_2);
                writer.WriteString("0x" + tbxFCRMenuColor2.Text);
                writer.WriteEndAttribute();

                //'Write menu color 3
                writer.WriteStartAttribute(RotatorXMLConstants.XML_MENU_COLOR_3);
                writer.WriteString("0x" + tbxFCRMenuColor3.Text);
                writer.WriteEndAttribute();

                // Control size
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CONTROL_SIZE);
                // Control size and distance are plain text values from the form.
                writer.WriteString(tbxFCRControlSize.Text);
                writer.WriteEndAttribute();

                // Write control distance
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CONTROL_DISTANCE);
                writer.WriteString(tbxFCRControlDistance.Text);
                writer.WriteEndAttribute();

                // Write control color 1
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CONTROL_COLOR_1);
                writer.WriteString("0x" + tbxFCRControlColor1.Text);
                writer.WriteEndAttribute();

                // Write control color 2
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CONTROL_COLOR_2);
                writer.WriteString("0x" + tbxFCRControlColor2.Text);
                writer.WriteEndAttribute();

                // Write control alpha
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CONTROL_COLOR_ALPHA);
                // Control alpha and hover alpha are written as typed, without the colour prefix.
                writer.WriteString(tbxFCRControlAlpha.Text);
                writer.WriteEndAttribute();

                // Write control alpha over
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CONTROL_COLOR_ALPHA_OVER);
                writer.WriteString(tbxFCRControlAlphaOver.Text);
                writer.WriteEndAttribute();

                // Write controls x
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CONTROL_X);
                writer.WriteString(tbxFCRControlsX.Text);
                writer.WriteEndAttribute();

                // Write controls y
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CONTROL_Y);
                writer.WriteString(tbxFCRControlsY.Text);
                writer.WriteEndAttribute();

                // Write controls horizontal align
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CONTROL_HORIZONTAL_POSITION);
                // Horizontal alignment comes from a drop-down's selected value, not a text box.
                writer.WriteString(this.ddlFCRControlsAlign.SelectedValue.ToString());
                writer.WriteEndAttribute();

                // Write tooltip height
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TOOLTIP_HEIGHT);
                writer.WriteString(tbxFCRTooltipHeight.Text);
                writer.WriteEndAttribute();

                // Write tooltip color
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TOOLTIP_COLOR);
                // The tooltip background colour gets the "0x" prefix.
                writer.WriteString("0x" + tbxFCRTooltipColor.Text);
                writer.WriteEndAttribute();

                // Write tooltip text y
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TOOLTIP_TEXT_Y);
                writer.WriteString(tbxFCRTooltipTextY.Text);
                writer.WriteEndAttribute();

                // Write tooltip text style
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TOOLTIP_TEXT_STYLE);
                // Text style goes in as typed with no prefix, unlike the colour boxes around it.
                writer.WriteString(tbxFCRTooltipTextStyle.Text);
                writer.WriteEndAttribute();

                // Write tooltip text color
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TOOLTIP_TEXT_COLOR);
                writer.WriteString("0x" + tbxFCRTooltipTextColor.Text);
                writer.WriteEndAttribute();

                // Write tooltip text margin Left
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TOOLTIP_TEXT_MARGIN_LEFT);
                // Tooltip margins, sharpness and thickness are copied as typed.
                writer.WriteString(tbxFCRTooltipMarginLeft.Text);
                writer.WriteEndAttribute();

                // Write tooltip text margin Right
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TOOLTIP_TEXT_MARGIN_RIGHT);
                writer.WriteString(tbxFCRTooltipMarginRight.Text);
                writer.WriteEndAttribute();

                // Write tooltip text sharpness
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TOOLTIP_TEXT_SHARPNESS);
                writer.WriteString(tbxFCRTooltipTextSharpness.Text);
                writer.WriteEndAttribute();

                // Write tooltip text thickness
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TOOLTIP_TEXT_THICKNESS);
                writer.WriteString(tbxFCRTooltipTextThickness.Text);
                writer.WriteEndAttribute();

                // Write image info width
                writer.WriteStartAttribute(RotatorXMLConstants.XML_IMAGE_INFO_WIDTH);
                // The info panel width and the colour and alpha values that follow come from the
                // form as well; only the background colour gets "0x".
                writer.WriteString(tbxFCRInfoWidth.Text);
                writer.WriteEndAttribute();

                // Write image info background
                writer.WriteStartAttribute(RotatorXMLConstants.XML_IMAGE_INFO_BACKGROUND);
                writer.WriteString("0x" + tbxFCRInfoBackground.Text);
                writer.WriteEndAttribute();

                // Write image info background alpha
                writer.WriteStartAttribute(RotatorXMLConstants.XML_IMAGE_INFO_BACKGROUND_ALPHA);
                writer.WriteString(tbxFCRInfoBackgroundAlpha.Text);
                writer.WriteEndAttribute();

                // Write image info margin
                writer.WriteStartAttribute(RotatorXMLConstants.XML_IMAGE_INFO_MARGIN);
                writer.WriteString(tbxFCRInfoMargin.Text);
                writer.WriteEndAttribute();

                // Write image info sharpness
                writer.WriteStartAttribute(RotatorXMLConstants.XML_IMAGE_INFO_SHARPNESS);
                writer.WriteString(tbxFCRInfoSharpness.Text);
                writer.WriteEndAttribute();

                // Write image info thickness
                writer.WriteStartAttribute(RotatorXMLConstants.XML_IMAGE_INFO_THICKNESS);
                writer.WriteString(tbxFCRInfoThickness.Text);
                writer.WriteEndAttribute();

                // Write auto play
                writer.WriteStartAttribute(RotatorXMLConstants.XML_AUTOPLAY);
                // The form's autoplay value for the rotator as a whole, separate from the fixed
                // value on each video entry.
                writer.WriteString(tbxFCRAutoplay.Text);
                writer.WriteEndAttribute();

                // Write FOV
                writer.WriteStartAttribute(RotatorXMLConstants.XML_FOV);
                // The field of view is written as typed.
                writer.WriteString(tbxFCRFieldOfView.Text);
                writer.WriteEndAttribute();

                // Closes the settings element. Transitions follow as its sibling inside the root.
                writer.WriteEndElement();

                // Transitions
                writer.WriteStartElement(RotatorXMLConstants.XML_TRANSITIONS);

                // Transition
                writer.WriteStartElement(RotatorXMLConstants.XML_TRANSITION);

                // pieces
                writer.WriteStartAttribute(RotatorXMLConstants.XML_PIECES);
                // A single transition element holds pieces, time, type, delay, depth offset and
                // cube distance, all from the form.
                writer.WriteString(tbxFCRPieces.Text);
                writer.WriteEndAttribute();

                // time
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TIME);
                // Time and delay are copied as typed; no units or ranges are applied here.
                writer.WriteString(tbxFCRTime.Text);
                writer.WriteEndAttribute();

                // transition
                writer.WriteStartAttribute(RotatorXMLConstants.XML_TRANSITION);
                // The transition type reuses the element's own name constant as its attribute
                // name, and its value comes from a drop-down.
                writer.WriteString(ddlFCRTransition.SelectedValue.ToString());
                writer.WriteEndAttribute();

                // delay
                writer.WriteStartAttribute(RotatorXMLConstants.XML_DELAY);
                writer.WriteString(tbxFCRDelay.Text);
                writer.WriteEndAttribute();

                // depthOffset
                writer.WriteStartAttribute(RotatorXMLConstants.XML_DEPTH_OFFSET);
                writer.WriteString(tbxFCRDepthOffset.Text);
                writer.WriteEndAttribute();

                // cubeDistance
                writer.WriteStartAttribute(RotatorXMLConstants.XML_CUBE_DISTANCE);
                writer.WriteString(tbxFCRCubeDistance.Text);
                writer.WriteEndAttribute();

                // Closes the transition, then the transitions element, then the root, in that
                // order.
                writer.WriteEndElement();

                // Finish Transitions
                writer.WriteEndElement();

                // Finish the settings list
                writer.WriteEndElement();

                // The file is complete only when this runs without an exception.
                writer.WriteEndDocument();
            }
            catch (Exception)
            {
                // Any exception from the settings part, or one outside the item loop, lands here.
                // Exceptions inside the item loop are handled by the inner catch first.
                rtnValue = false;
            }
            finally
            {
                // Runs on success and on failure. It flushes what was written and releases the
                // file, so after a failure the file holds only the part written before it.
                writer.Close();
            }
            
            #endregion

            // True means the items and the XML were written without an exception. It does not mean
            // any items were found.
            return rtnValue;

        }

        #endregion
	}
}
