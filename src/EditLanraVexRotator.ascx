<%@ Control Language="C#" AutoEventWireup="true" Inherits="EvriRen.Modules.LanraVexRotator.Administration.EditLanraVexRotator" %>
<%@ Register TagPrefix="dnn" Namespace="DotNetNuke.UI.UserControls" Assembly="DotNetNuke" %>
<%@ Register TagPrefix="eds" Namespace="EvriRen.Modules.LanraVexRotator.CustomControls" Assembly="EvriRen.Modules.LanraVexRotator" %>
<asp:Literal ID="infoMessage" runat="server" />
<asp:Panel ID="pnlAdmin" runat="server">
    <asp:Label ID="lblUseGeneralSettingsAll" runat="server" Visible="false" />
    <div id="wrapperSettings" runat="server">
        <asp:HyperLink ID="btnTopclose" runat="server" Text="Close" />
        <asp:Label ID="lblGallerySettingsTitle" runat="server" />
        <asp:Label ID="lblGallerySettingsTitleAdjust" runat="server" />
        <asp:Label ID="lblSelectViewTypeInfo" runat="server" />
        <eds:EdsRadioButtonList ID="rblSelectViewType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblSelectViewType_SelectedIndexChanged">
            <asp:ListItem Value="1" Text="Chameleon" Selected="true" />
            <asp:ListItem Value="2" Text="Balance" />
            <asp:ListItem Value="3" Text="Flex caption" />
            <asp:ListItem Value="10" Text="Carousel slider" />
            <asp:ListItem Value="11" Text="Poker carousel" />
            <asp:ListItem Value="12" Text="News ticker" />
            <asp:ListItem Value="13" Text="Size shifter" />
            <asp:ListItem Value="14" Text="Slide show" />
            <asp:ListItem Value="15" Text="Pulse" />
            <asp:ListItem Value="16" Text="Focus" />
            <asp:ListItem Value="17" Text="Spectacle" />
            <asp:ListItem Value="18" Text="Presentation" />
            <asp:ListItem Value="19" Text="New retro" />
            <asp:ListItem Value="20" Text="Slider" />
            <asp:ListItem Value="21" Text="Carousel swiper" />
        </eds:EdsRadioButtonList>
        <asp:Panel ID="pnlContentSourceSelection" runat="server">
            <asp:Label ID="lblSelectContentSource" runat="server" />
            <asp:RadioButtonList ID="rblContentSourceSelection" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblContentSourceSelection_SelectedIndexChanged">
                <asp:ListItem Value="0" Text="Rotator lists" Selected="true" />
                <asp:ListItem Value="1" Text="News" Enabled="false" />
                <asp:ListItem Value="3" Text="Gallery" Enabled="false" />
                <asp:ListItem Value="5" Text="Gravity gallery" Enabled="false" />
            </asp:RadioButtonList>
        </asp:Panel>
        <asp:UpdateProgress ID="uppNewsContentSource" runat="server" AssociatedUpdatePanelID="upNewsContentSource">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:UpdatePanel ID="upNewsContentSource" runat="server" Visible="false">
            <ContentTemplate>
                <asp:Label ID="lblInfoIntegrateOptions" runat="server" />
                <table>
                    <tr id="trPortalSharing" runat="server" visible="false">
                        <td>
                            <dnn:LabelControl ID="lblPortalSharing" runat="server" ResourceKey="lblPortalSharing" />
                            <asp:ListBox ID="lbSharingPortalID" runat="server" SelectionMode="Multiple" />
                            <asp:HiddenField ID="hfSelectedSharingPortalID" runat="server" />
                            <asp:Button ID="btnSharingPortal" runat="server" Text="Apply" CausesValidation="false" />
                        </td>
                    </tr>
                </table>
                <dnn:LabelControl ID="lblPermissionSource" runat="server" ResourceKey="lblPermissionSource" />
                <asp:RadioButtonList ID="rblPermissionSource" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPermissionSource_SelectedIndexChanged">
                    <asp:ListItem Value="0" Text="None" Selected="true" />
                    <asp:ListItem Value="1" Text="Portal" />
                    <asp:ListItem Value="2" Text="Module instance" Enabled="false" />
                </asp:RadioButtonList>
                <asp:Panel ID="pnlCategoryModuleInherite" runat="server">
                    <asp:DropDownList ID="ddlPermFromModuleInstance" runat="server" />
                </asp:Panel>
                <dnn:LabelControl ID="lblUseScheduler" runat="server" ResourceKey="lblUseScheduler" />
                <asp:CheckBox ID="cbUseScheduler" runat="server" AutoPostBack="true" OnCheckedChanged="cbUseScheduler_CheckedChanged" />
                <asp:Panel ID="pnlScheduleCleanUptime" runat="server">
                    <dnn:LabelControl ID="lblNewsCleanUpTime" runat="server" ResourceKey="lblNewsCleanUpTime" />
                    <asp:TextBox ID="tbxNewsCleanUpTime" runat="server" />
                    <asp:Label ID="lblNewsCleanUpTimeDays" runat="server" />
                </asp:Panel>
                <dnn:LabelControl ID="lblOpenInNewsModule" runat="server" ResourceKey="lblOpenInNewsModule" />
                <asp:DropDownList ID="ddlSelectNewsLinkOpen" runat="server" />
                <dnn:LabelControl ID="lblNewsCategoriesSelect" runat="server" ResourceKey="lblNewsCategoriesSelect" />
                <asp:CheckBox ID="cbDisplayAllCategories" runat="server" AutoPostBack="true" OnCheckedChanged="cbDisplayAllCategories_CheckedChanged" />
                <div id="rowNewsCategoriesSelect" runat="server">
                    <asp:PlaceHolder ID="phDinamicTreeView" runat="server" EnableViewState="false" />
                    <asp:CustomValidator ID="cvDinamicTreeView" runat="server" />
                </div>
                <dnn:LabelControl ID="lblShowAllAuthors" runat="server" ResourceKey="lblShowAllAuthors" />
                <asp:CheckBox ID="cbShowAllAuthors" runat="server" AutoPostBack="true" OnCheckedChanged="cbShowAllAuthors_CheckedChanged" />
                <div id="rowNewsAuthorsSelect" runat="server">
                    <asp:TreeView ID="tvAuthorAndGroupSelection" runat="server" />
                    <asp:CustomValidator ID="cvAuthorsTreeview" runat="server" />
                </div>
                <dnn:LabelControl ID="lblFeaturedArticles" runat="server" ResourceKey="lblFeaturedArticles" />
                <asp:CheckBox ID="cbDisplayfeaturedArticles" runat="server" />
                <dnn:LabelControl ID="lblNewsFilterBy" runat="server" ResourceKey="lblNewsFilterBy" />
                <asp:CheckBox ID="cbFilterByArticles" runat="server" />
                <asp:CheckBox ID="cbFilterByEvents" runat="server" AutoPostBack="true" OnCheckedChanged="cbFilterByEvents_CheckedChanged" />
                <dnn:LabelControl ID="lblShowOnlyEventsLimit" runat="server" ResourceKey="lblShowOnlyEventsLimit" />
                <asp:RadioButtonList ID="rblLimitBackEvents" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblLimitBackEvents_SelectedIndexChanged">
                    <asp:ListItem Value="0" Text="All events" Selected="true" />
                    <asp:ListItem Value="1" Text="Past events only" />
                    <asp:ListItem Value="2" Text="Limit by days" />
                </asp:RadioButtonList>
                <asp:TextBox ID="tbxPastEventLimit" runat="server" />
                <asp:RequiredFieldValidator ID="rfvPastEventLimit" runat="server" ControlToValidate="tbxPastEventLimit" />
                <asp:CompareValidator ID="cvPastEventLimit" runat="server" ControlToValidate="tbxPastEventLimit" Operator="DataTypeCheck" Type="Integer" />
                <asp:RangeValidator ID="rvPastEventLimit" runat="server" ControlToValidate="tbxPastEventLimit" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                <dnn:LabelControl ID="lblRestrictionByDateRange" runat="server" ResourceKey="lblRestrictionByDateRange" />
                <asp:RadioButtonList ID="rblRestrictionByDateRange" runat="server">
                    <asp:ListItem Value="0" Text="No restriction" />
                    <asp:ListItem Value="1" Text="Last days" />
                </asp:RadioButtonList>
                <asp:TextBox ID="tbxRestrictionByDateRange" runat="server" />
                <dnn:LabelControl ID="lblDynamicallyFilterByCategory" runat="server" ResourceKey="lblDynamicallyFilterByCategory" />
                <asp:CheckBox ID="cbDynamicallyFilterByCategory" runat="server" />
                <dnn:LabelControl ID="lblFilterByArticleTags" runat="server" ResourceKey="lblFilterByArticleTags" />
                <asp:CheckBox ID="cbFilterByArticleTags" runat="server" />
                <dnn:LabelControl ID="lblOrderArticlesBy" runat="server" ResourceKey="lblOrderArticlesBy" />
                <asp:DropDownList ID="ddlOrderRotationBy1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="MultiOdrerBySelection" />
                <asp:DropDownList ID="ddlAscOrder1" runat="server">
                    <asp:ListItem Value="ASC" Text="Ascending" />
                    <asp:ListItem Value="DESC" Text="Descending" />
                </asp:DropDownList>
                <asp:DropDownList ID="ddlOrderRotationBy2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="MultiOdrerBySelection" />
                <asp:DropDownList ID="ddlAscOrder2" runat="server">
                    <asp:ListItem Value="ASC" Text="Ascending" />
                    <asp:ListItem Value="DESC" Text="Descending" />
                </asp:DropDownList>
                <asp:DropDownList ID="ddlOrderRotationBy3" runat="server" />
                <asp:DropDownList ID="ddlAscOrder3" runat="server">
                    <asp:ListItem Value="ASC" Text="Ascending" />
                    <asp:ListItem Value="DESC" Text="Descending" />
                </asp:DropDownList>
                <dnn:LabelControl ID="lblNewsSelectMethod" runat="server" ResourceKey="lblNewsSelectMethod" />
                <asp:RadioButtonList ID="rblNewsSelectMethod" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblNewsSelectMethod_SelectedIndexChanged">
                    <asp:ListItem Value="0" Text="All" />
                    <asp:ListItem Value="1" Text="Per category" />
                </asp:RadioButtonList>
                <table>
                    <tr id="rowNewsNumOfNewsPerCat" runat="server">
                        <td>
                            <asp:Label ID="lblNumOfNewsPerCat" runat="server" />
                            <asp:TextBox ID="tbxNumOfNewsPerCat" runat="server" />
                            <asp:RequiredFieldValidator ID="rfvNumOfNewsPerCat" runat="server" ControlToValidate="tbxNumOfNewsPerCat" />
                            <asp:RangeValidator ID="rvNumOfNewsPerCat" runat="server" ControlToValidate="tbxNumOfNewsPerCat" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                        </td>
                    </tr>
                </table>
                <dnn:LabelControl ID="lblNewsDescriptionSource" runat="server" ResourceKey="lblNewsDescriptionSource" />
                <asp:RadioButtonList ID="rblNewsDescriptionSource" runat="server">
                    <asp:ListItem Value="0" Text="Summary" Selected="true" />
                    <asp:ListItem Value="1" Text="Article" />
                </asp:RadioButtonList>
                <dnn:LabelControl ID="lblnsOnlyWithImages" runat="server" ResourceKey="lblnsOnlyWithImages" />
                <asp:CheckBox ID="cbnsOnlyWithImages" runat="server" Enabled="false" Checked="true" />
                <table>
                    <tr id="tblRowIsSocialInstance" runat="server">
                        <td>
                            <dnn:LabelControl ID="lblIsSocialInstance" runat="server" ResourceKey="lblIsSocialInstance" />
                            <asp:CheckBox ID="cbIsSocialInstance" runat="server" AutoPostBack="true" OnCheckedChanged="cbIsSocialInstance_CheckedChanged" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdateProgress ID="uppRotatorListContentSource" runat="server" AssociatedUpdatePanelID="upRotatorListContentSource">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:UpdatePanel ID="upRotatorListContentSource" runat="server">
            <ContentTemplate>
                <asp:Label ID="lblSelectList" runat="server" />
                <asp:Label ID="lblSelectCategoryddl" runat="server" />
                <asp:DropDownList ID="ddlSelectCategoryRS" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSelectCategoryRS_SelectedIndexChanged" />
                <asp:LinkButton ID="goToContentManagement" runat="server" Text="Manage content" />
                <asp:RequiredFieldValidator ID="rfvSelectCategoryddl" runat="server" ControlToValidate="ddlSelectCategoryRS" />
                <asp:Label ID="lblSelectListddl" runat="server" />
                <asp:DropDownList ID="ddlSelectListRS" runat="server" />
                <asp:RequiredFieldValidator ID="rfvSelectListRS" runat="server" ControlToValidate="ddlSelectListRS" />
                <asp:Label ID="lblCategoryListSelectInfo" runat="server" Visible="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdateProgress ID="uppGalleryContentSource" runat="server" AssociatedUpdatePanelID="upGalleryContentSource">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:UpdatePanel ID="upGalleryContentSource" runat="server" Visible="false">
            <ContentTemplate>
                <asp:Label ID="lblSelectGalleryforRotation" runat="server" />
                <asp:Label ID="lblSelectGalleryCategory" runat="server" />
                <asp:DropDownList ID="ddlGalleryCategorySelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGalleryCategorySelect_SelectedIndexChanged" />
                <asp:LinkButton ID="btnGaleryContentManagement" runat="server" Text="Manage content" />
                <asp:RequiredFieldValidator ID="rfvGalleryCategorySelect" runat="server" ControlToValidate="ddlGalleryCategorySelect" />
                <asp:Label ID="lblGalleryGaleries" runat="server" />
                <asp:DropDownList ID="ddlGalleryGalleriesSelect" runat="server" />
                <asp:RequiredFieldValidator ID="rfvGalleryGalleriesSelect" runat="server" ControlToValidate="ddlGalleryGalleriesSelect" />
                <asp:Label ID="lblCategoryGallerySelectInfo" runat="server" Visible="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdateProgress ID="uppGravityGalleryContentSource" runat="server" AssociatedUpdatePanelID="upGravityGalleryContentSource">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:UpdatePanel ID="upGravityGalleryContentSource" runat="server" Visible="false">
            <ContentTemplate>
                <asp:Label ID="lblGravityGallery" runat="server" />
                <dnn:LabelControl ID="lblGravityUseScheduler" runat="server" ResourceKey="lblGravityUseScheduler" />
                <asp:CheckBox ID="cbGravityUseScheduler" runat="server" />
                <asp:Panel ID="pnlGravityScheduleCleanUptime" runat="server">
                    <dnn:LabelControl ID="lblGravityCleanUpTime" runat="server" ResourceKey="lblGravityCleanUpTime" />
                    <asp:TextBox ID="tbxGravityCleanUpTime" runat="server" />
                    <asp:Label ID="lblGravityCleanUpTimeDays" runat="server" />
                </asp:Panel>
                <table>
                    <tr id="trGalleryPortalSharing" runat="server" visible="false">
                        <td>
                            <dnn:LabelControl ID="lblGalleryPortalSharing" runat="server" ResourceKey="lblGalleryPortalSharing" />
                            <asp:DropDownList ID="ddlGalleryPortalSharing" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGalleryPortalSharing_SelectedIndexChanged" DataTextField="GalleryPortalShare" DataValueField="PortalID" />
                        </td>
                    </tr>
                </table>
                <dnn:LabelControl ID="lblGravityWhereToOpen" runat="server" ResourceKey="lblGravityWhereToOpen" />
                <asp:DropDownList ID="ddlGravityWhereToOpen" runat="server" />
                <asp:RequiredFieldValidator ID="rfvGravityWhereToOpen" runat="server" ControlToValidate="ddlGravityWhereToOpen" />
                <dnn:LabelControl ID="lblGravityOrderBy" runat="server" ResourceKey="lblGravityOrderBy" />
                <asp:DropDownList ID="ddlGravityOrderBy" runat="server">
                    <asp:ListItem Value="DateCreated" Text="Date" />
                    <asp:ListItem Value="Title" Text="Title" />
                    <asp:ListItem Value="Random" Text="Random" />
                </asp:DropDownList>
                <asp:DropDownList ID="ddlGravityOrderByType" runat="server">
                    <asp:ListItem Value="ASC" Text="Ascending" />
                    <asp:ListItem Value="DESC" Text="Descending" />
                </asp:DropDownList>
                <dnn:LabelControl ID="lblGravityAllCategories" runat="server" ResourceKey="lblGravityAllCategories" />
                <asp:CheckBox ID="cbGravityAllCategories" runat="server" AutoPostBack="true" OnCheckedChanged="cbGravityAllCategories_CheckedChanged" Checked="true" />
                <asp:Panel ID="pnlGravitySelectCategories" runat="server" Visible="false">
                    <asp:Label ID="lblAvailableCategories" runat="server" />
                    <asp:Label ID="lblSelectedCategories" runat="server" />
                    <asp:ListBox ID="lboxNotSelectedCategories" runat="server" SelectionMode="Multiple" />
                    <asp:Button ID="btnRemoveCategory" runat="server" Text="&lt;" OnClick="btnRemoveCategory_Click" ValidationGroup="RemoveCategory" />
                    <asp:Button ID="btnAddCategory" runat="server" Text="&gt;" OnClick="btnAddCategory_Click" ValidationGroup="AddCategory" />
                    <asp:ListBox ID="lboxSelectedCategories" runat="server" SelectionMode="Multiple" />
                    <asp:RequiredFieldValidator ID="rfvNotSelectedCategories" runat="server" ControlToValidate="lboxNotSelectedCategories" ValidationGroup="AddCategory" />
                    <asp:RequiredFieldValidator ID="rfvSelectedCategories" runat="server" ControlToValidate="lboxSelectedCategories" ValidationGroup="RemoveCategory" />
                </asp:Panel>
                <asp:Panel ID="pnlGravitySelectGalleries" runat="server">
                    <asp:ListBox ID="lboxNotSelectedGalleries" runat="server" SelectionMode="Multiple" />
                    <asp:Button ID="btnRemoveGallery" runat="server" Text="&lt;" OnClick="btnRemoveGallery_Click" ValidationGroup="RemoveGallery" />
                    <asp:Button ID="btnAddGallery" runat="server" Text="&gt;" OnClick="btnAddGallery_Click" ValidationGroup="AddGallery" />
                    <asp:ListBox ID="lboxSelectedGalleries" runat="server" SelectionMode="Multiple" />
                    <asp:RequiredFieldValidator ID="rfvNotSelectedGalleries" runat="server" ControlToValidate="lboxNotSelectedGalleries" ValidationGroup="AddGallery" />
                    <asp:RequiredFieldValidator ID="rfvSelectedGalleries" runat="server" ControlToValidate="lboxSelectedGalleries" ValidationGroup="RemoveGallery" />
                </asp:Panel>
                <asp:Label ID="lblGravityGalleryInfo" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:Panel ID="pnlModuleVisibility" runat="server">
            <dnn:LabelControl ID="lblModuleVisibility" runat="server" ResourceKey="lblModuleVisibility" />
            <asp:RadioButtonList ID="rblModuleVisibility" runat="server">
                <asp:ListItem Value="0" Selected="true" />
                <asp:ListItem Value="1" />
                <asp:ListItem Value="2" />
            </asp:RadioButtonList>
        </asp:Panel>
        <div id="pnlLocalization" runat="server">
            <dnn:LabelControl ID="lblHideUnlocalizedItems" runat="server" ResourceKey="lblHideUnlocalizedItems" />
            <asp:CheckBox ID="cbHideUnlocalizedItems" runat="server" />
        </div>
        <dnn:LabelControl ID="lblCacheContent" runat="server" ResourceKey="lblCacheContent" />
        <asp:CheckBox ID="cbCacheContent" runat="server" />
        <asp:Panel ID="pnlRotatorBase" runat="server">
            <asp:UpdateProgress ID="uppRotatorSettings" runat="server" AssociatedUpdatePanelID="upRotatorSettings">
                <ProgressTemplate>...</ProgressTemplate>
            </asp:UpdateProgress>
            <asp:UpdatePanel ID="upRotatorSettings" runat="server">
                <ContentTemplate>
                    <asp:Panel ID="pnlRotatorSettings" runat="server">
                        <asp:HiddenField ID="hfPermissionsState" runat="server" />
                        <asp:Panel ID="pnlGlobalRotatorSettings" runat="server">
                            <asp:Label ID="lblRotatorSettingsNameHeader" runat="server" />
                            <asp:Label ID="lblLoadSettingsHead" runat="server" />
                            <asp:DataList ID="dlPreSettingsLoad" runat="server">
                                <ItemTemplate><%# Eval("PresetFileName") %></ItemTemplate>
                            </asp:DataList>
                            <asp:Label ID="lblLoadMainSettings" runat="server" />
                            <asp:DropDownList ID="ddlRotatorLoadSettings" runat="server" />
                            <dnn:LabelControl ID="lblRotatorLoadSettings" runat="server" ResourceKey="lblRotatorLoadSettings" />
                            <asp:LinkButton ID="lbLoadSelectedSettings" runat="server" Text="Load" OnClick="lbLoadSettingsFromDdl" CausesValidation="false" />
                            <asp:Label ID="lblLoadSettingsInfo" runat="server" />
                        </asp:Panel>
                        <asp:Panel ID="pnlRotatorParametersContainer" runat="server">
                            <asp:Label ID="lblRotatorInfoTheme" runat="server" />
                            <table>
                                <tr id="trAscxControlSelect" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lblRotatorTemplate" runat="server" ResourceKey="lblRotatorTemplate" />
                                        <asp:DropDownList ID="ddlRotatorTemplate" runat="server" />
                                    </td>
                                </tr>
                            </table>
                            <dnn:LabelControl ID="lblRotatorTheme" runat="server" ResourceKey="lblRotatorTheme" />
                            <asp:DropDownList ID="ddlRotatorTheme" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRotatorTheme_SelectedIndexChanged" />
                            <asp:DropDownList ID="ddlCssClassSelect" runat="server" />
                            <table>
                                <tr id="rowThemeArrows" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lblthemeArrows" runat="server" ResourceKey="lblthemeArrows" />
                                        <asp:DropDownList ID="ddlThemeArrows" runat="server" />
                                        <asp:DropDownList ID="ddlThemeArrowsClass" runat="server" />
                                    </td>
                                </tr>
                                <tr id="rowHtmTemplate" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lblHtmTemplate" runat="server" ResourceKey="lblHtmTemplate" />
                                        <asp:DropDownList ID="ddlHtmTemplate" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlHtmTemplate_SelectedIndexChanged" />
                                    </td>
                                </tr>
                                <tr id="rowShadowSelect" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lblShadowSelect" runat="server" ResourceKey="lblShadowSelect" />
                                        <asp:DropDownList ID="ddlShadowSelect" runat="server" />
                                    </td>
                                </tr>
                                <tr id="rowShadowStyle" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lblShadowStyle" runat="server" ResourceKey="lblShadowStyle" />
                                        <asp:DropDownList ID="ddlShadowStyle" runat="server" />
                                    </td>
                                </tr>
                                <tr id="rowBorderStyle" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lblChameleonBorder" runat="server" ResourceKey="lblChameleonBorder" />
                                        <asp:TextBox ID="tbxRotatorBorderSize" runat="server" Text="0" />
                                        <asp:RequiredFieldValidator ID="rfvRotatorBorderSize" runat="server" ControlToValidate="tbxRotatorBorderSize" />
                                        <asp:RangeValidator ID="rvRotatorBorderSize" runat="server" ControlToValidate="tbxRotatorBorderSize" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:TextBox ID="tbxRotatorBorderColor" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvRotatorBorderColor" runat="server" ControlToValidate="tbxRotatorBorderColor" />
                                        <asp:RegularExpressionValidator ID="revRotatorBorderColor" runat="server" ControlToValidate="tbxRotatorBorderColor" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                    </td>
                                </tr>
                                <tr id="rowCropMethode" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lblCropMethod" runat="server" ResourceKey="lblCropMethod" />
                                        <asp:RadioButtonList ID="rblCropMethod" runat="server">
                                            <asp:ListItem Value="0" Text="Crop" Selected="true" />
                                            <asp:ListItem Value="1" Text="Resize" />
                                        </asp:RadioButtonList>
                                    </td>
                                </tr>
                            </table>
                            <dnn:LabelControl ID="lblJpegImageQuality" runat="server" ResourceKey="lblJpegImageQuality" />
                            <asp:TextBox ID="tbxJpegQuality" runat="server" />
                            <asp:RequiredFieldValidator ID="rfvtbxJpegQuality" runat="server" ControlToValidate="tbxJpegQuality" />
                            <asp:RangeValidator ID="rvtbxJpegQuality" runat="server" ControlToValidate="tbxJpegQuality" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                            <table>
                                <tr id="trEnableWebpImages" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lblEnableWebpImages" runat="server" ResourceKey="lblEnableWebpImages" />
                                        <asp:CheckBox ID="cbEnableWebpImages" runat="server" />
                                    </td>
                                </tr>
                                <tr id="trWebpImageQuality" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lblWebpImageQuality" runat="server" ResourceKey="lblWebpImageQuality" />
                                        <asp:TextBox ID="tbxWebpImageQuality" runat="server" Text="95" />
                                        <asp:RequiredFieldValidator ID="rfvtbxWebpImageQuality" runat="server" ControlToValidate="tbxWebpImageQuality" />
                                        <asp:RangeValidator ID="rvtbxWebpImageQuality" runat="server" ControlToValidate="tbxWebpImageQuality" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                    </td>
                                </tr>
                            </table>
                            <dnn:LabelControl ID="lblNumToRotate" runat="server" ResourceKey="lblNumToRotate" />
                            <asp:TextBox ID="tbxRotatorNumToRotate" runat="server" />
                            <asp:RequiredFieldValidator ID="rfvNumToRotate" runat="server" ControlToValidate="tbxRotatorNumToRotate" />
                            <asp:RangeValidator ID="rvNumToRotate" runat="server" ControlToValidate="tbxRotatorNumToRotate" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                            <dnn:LabelControl ID="lblRandomizeContent" runat="server" ResourceKey="lblRandomizeContent" />
                            <asp:CheckBox ID="cbRandomizeContent" runat="server" />
                            <table>
                                <tr id="rowjsFallback" runat="server">
                                    <td>
                                        <dnn:LabelControl ID="lbljsFallback" runat="server" ResourceKey="lbljsFallback" />
                                        <asp:CheckBox ID="cbjsFallback" runat="server" />
                                    </td>
                                </tr>
                            </table>
                            <asp:Panel ID="Panel1" runat="server">
                                <asp:Panel ID="Panel1012" runat="server">
                                    <asp:Panel ID="pnlChameleonRotator" runat="server" Visible="false">
                                        <asp:Label ID="lblschemaPre1" runat="server" />
                                        <asp:Label ID="lblCRMainPanel" runat="server" />
                                        <dnn:LabelControl ID="lblCRWH" runat="server" ResourceKey="lblCRWH" />
                                        <asp:TextBox ID="tbxCRSliderW" runat="server" />
                                        <asp:DropDownList ID="ddlCRSliderWAsRatio" runat="server">
                                            <asp:ListItem Value="False" Text="px" />
                                            <asp:ListItem Value="True" Text="%" />
                                        </asp:DropDownList>
                                        <asp:TextBox ID="tbxCRSliderH" runat="server" />
                                        <asp:DropDownList ID="ddlCRSliderHAsRatio" runat="server">
                                            <asp:ListItem Value="False" Text="px" />
                                            <asp:ListItem Value="True" Text="%" />
                                        </asp:DropDownList>
                                        <asp:RequiredFieldValidator ID="rfvCRSliderW" runat="server" ControlToValidate="tbxCRSliderW" />
                                        <asp:RequiredFieldValidator ID="rfvCRSliderH" runat="server" ControlToValidate="tbxCRSliderH" />
                                        <asp:RangeValidator ID="rvCRSliderW" runat="server" ControlToValidate="tbxCRSliderW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RangeValidator ID="rvCRSliderH" runat="server" ControlToValidate="tbxCRSliderH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <table>
                                            <tr id="trHeightReferencesWidthContainer" runat="server">
                                                <td>
                                                    <dnn:LabelControl ID="lblChameleonHeightReferencesWidth" runat="server" ResourceKey="lblChameleonHeightReferencesWidth" />
                                                    <asp:CheckBox ID="cbChameleonHeightReferencesWidth" runat="server" />
                                                </td>
                                            </tr>
                                        </table>
                                        <asp:CheckBox ID="cbMPDisplay" runat="server" />
                                        <asp:Panel ID="pnlMPDisplay" runat="server">
                                            <asp:Label ID="lblMainPanelTitle" runat="server" />
                                            <dnn:LabelControl ID="lblCRMainPictureWH" runat="server" ResourceKey="lblCRMainPictureWH" />
                                            <asp:TextBox ID="tbxCRMainPictureW" runat="server" />
                                            <asp:DropDownList ID="ddlMPItemWAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxCRMainPictureH" runat="server" />
                                            <asp:DropDownList ID="ddlMPItemHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvCRMainPictureW" runat="server" ControlToValidate="tbxCRMainPictureW" />
                                            <asp:RequiredFieldValidator ID="rfvCRMainPictureH" runat="server" ControlToValidate="tbxCRMainPictureH" />
                                            <asp:RangeValidator ID="rvCRMainPictureW" runat="server" ControlToValidate="tbxCRMainPictureW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <asp:RangeValidator ID="rvCRMainPictureH" runat="server" ControlToValidate="tbxCRMainPictureH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblMPPosV" runat="server" ResourceKey="lblMPPosV" />
                                            <asp:DropDownList ID="ddlMPPosV" runat="server">
                                                <asp:ListItem Value="Top" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxMPPosVOff" runat="server" />
                                            <asp:DropDownList ID="ddlMPPosVAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvMPPosVOff" runat="server" ControlToValidate="tbxMPPosVOff" />
                                            <asp:RangeValidator ID="rvMPPosVOff" runat="server" ControlToValidate="tbxMPPosVOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblMPPosH" runat="server" ResourceKey="lblMPPosH" />
                                            <asp:DropDownList ID="ddlMPPosH" runat="server">
                                                <asp:ListItem Value="Left" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxMPPosHOff" runat="server" />
                                            <asp:DropDownList ID="ddlMPPosHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvMPPosHOff" runat="server" ControlToValidate="tbxMPPosHOff" />
                                            <asp:RangeValidator ID="rvMPPosHOff" runat="server" ControlToValidate="tbxMPPosHOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblMPTransDuration" runat="server" ResourceKey="lblMPTransDuration" />
                                            <asp:TextBox ID="tbxMPTransDuration" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvMPTransDuration" runat="server" ControlToValidate="tbxMPTransDuration" />
                                            <asp:RangeValidator ID="rvtbxMPTransDuration" runat="server" ControlToValidate="tbxMPTransDuration" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <asp:CheckBox ID="cbMPEffFade" runat="server" />
                                            <asp:CheckBox ID="cbMPEffSlide" runat="server" Checked="true" />
                                            <div id="pnlMOEffSlide" runat="server">
                                                <asp:RadioButtonList ID="rblMPEffSlideType" runat="server">
                                                    <asp:ListItem Value="None" Text="Directions" Selected="true" />
                                                    <asp:ListItem Value="Horizontal" Text="Horizontal" />
                                                    <asp:ListItem Value="Vertical" Text="Vertical" />
                                                </asp:RadioButtonList>
                                                <div id="rblMPEffSlideSelectDirections" runat="server">
                                                    <asp:CheckBox ID="cbMPEffSlideUp" runat="server" />
                                                    <asp:CheckBox ID="cbMPEffSlideDown" runat="server" />
                                                    <asp:CheckBox ID="cbMPEffSlideLeft" runat="server" />
                                                    <asp:CheckBox ID="cbMPEffSlideRight" runat="server" />
                                                </div>
                                            </div>
                                            <div id="divCRStripes" runat="server">
                                                <asp:CheckBox ID="cbMPEffStripes" runat="server" />
                                                <div id="pnlMPEffStripes" runat="server">
                                                    <asp:TextBox ID="tbxMPEffStripesNumOf" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvMPEffStripesNumOf" runat="server" ControlToValidate="tbxMPEffStripesNumOf" />
                                                    <asp:RangeValidator ID="rvMPEffStripesNumOf" runat="server" ControlToValidate="tbxMPEffStripesNumOf" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                    <asp:DropDownList ID="ddlMPEffStripesOrientation" runat="server">
                                                        <asp:ListItem Value="Horizontal" />
                                                        <asp:ListItem Value="Vertical" />
                                                    </asp:DropDownList>
                                                    <asp:CheckBox ID="cbMPEffStripesRandOrient" runat="server" />
                                                    <asp:DropDownList ID="ddlMPEffStripesDirection" runat="server">
                                                        <asp:ListItem Value="0" />
                                                        <asp:ListItem Value="1" />
                                                        <asp:ListItem Value="2" />
                                                    </asp:DropDownList>
                                                    <asp:CheckBox ID="cbMPEffStripesRandDirect" runat="server" />
                                                    <asp:DropDownList ID="ddlMPEffStripesStartAt" runat="server">
                                                        <asp:ListItem Value="0" />
                                                        <asp:ListItem Value="1" />
                                                        <asp:ListItem Value="2" />
                                                    </asp:DropDownList>
                                                    <asp:CheckBox ID="cbMPEffStripesRandStartAt" runat="server" />
                                                </div>
                                            </div>
                                            <dnn:LabelControl ID="lblKeyBrowse" runat="server" ResourceKey="lblKeyBrowse" />
                                            <asp:CheckBox ID="cbKeyBrowse" runat="server" />
                                            <dnn:LabelControl ID="lblRediOnClick" runat="server" ResourceKey="lblRediOnClick" />
                                            <asp:CheckBox ID="cbRediOnClick" runat="server" />
                                            <dnn:LabelControl ID="lblRediOnClickTarget" runat="server" ResourceKey="lblRediOnClickTarget" />
                                            <asp:DropDownList ID="ddlRediOnClickTarget" runat="server">
                                                <asp:ListItem Value="_self" Text="Same window" />
                                                <asp:ListItem Value="_blank" Text="New window" />
                                            </asp:DropDownList>
                                            <dnn:LabelControl ID="lblChameleonDragNavigation" runat="server" ResourceKey="lblChameleonDragNavigation" />
                                            <asp:CheckBox ID="cbChameleonDragNavigation" runat="server" />
                                            <table>
                                                <tr id="Tr1" runat="server">
                                                    <td>
                                                        <dnn:LabelControl ID="lblChameleonStrechImage" runat="server" ResourceKey="lblChameleonStrechImage" />
                                                        <asp:CheckBox ID="cbChameleonStrechImage" runat="server" />
                                                    </td>
                                                </tr>
                                            </table>
                                            <dnn:LabelControl ID="lblCRmainPanelImageAlign" runat="server" ResourceKey="lblCRmainPanelImageAlign" />
                                            <asp:DropDownList ID="ddlCRmainPanelImageAlign" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCRmainPanelImageAlign_SelectedIndexChanged">
                                                <asp:ListItem Value="0" Text="Fill" />
                                                <asp:ListItem Value="1" Text="Left" />
                                                <asp:ListItem Value="2" Text="Right" />
                                                <asp:ListItem Value="20000" Text="No image" />
                                            </asp:DropDownList>
                                        </asp:Panel>
                                        <asp:Label ID="lblCRThumbs" runat="server" />
                                        <asp:CheckBox ID="cbThumbsDisplay" runat="server" />
                                        <asp:Panel ID="pnlThumbsDisplay" runat="server">
                                            <dnn:LabelControl ID="lblThumbPagiDirection" runat="server" ResourceKey="lblThumbPagiDirection" />
                                            <asp:DropDownList ID="ddlThumbPagiDirection" runat="server">
                                                <asp:ListItem Value="Horizontal" />
                                                <asp:ListItem Value="Vertical" />
                                            </asp:DropDownList>
                                            <dnn:LabelControl ID="lblCRThumbWH" runat="server" ResourceKey="lblCRThumbWH" />
                                            <asp:TextBox ID="tbxCRThumbW" runat="server" />
                                            <asp:TextBox ID="tbxCRThumbH" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvCRThumbW" runat="server" ControlToValidate="tbxCRThumbW" />
                                            <asp:RequiredFieldValidator ID="rfvCRThumbH" runat="server" ControlToValidate="tbxCRThumbH" />
                                            <asp:RangeValidator ID="rvCRThumbW" runat="server" ControlToValidate="tbxCRThumbW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <asp:RangeValidator ID="rvCRThumbH" runat="server" ControlToValidate="tbxCRThumbH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblThumbContWH" runat="server" ResourceKey="lblThumbContWH" />
                                            <asp:TextBox ID="tbxThumbContW" runat="server" />
                                            <asp:DropDownList ID="ddlThumbContWAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxThumbContH" runat="server" />
                                            <asp:DropDownList ID="ddlThumbContHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvThumbContW" runat="server" ControlToValidate="tbxThumbContW" />
                                            <asp:RangeValidator ID="rvThumbContW" runat="server" ControlToValidate="tbxThumbContW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <asp:RequiredFieldValidator ID="rfvThumbContH" runat="server" ControlToValidate="tbxThumbContH" />
                                            <asp:RangeValidator ID="rvThumbContH" runat="server" ControlToValidate="tbxThumbContH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblThumbContPosV" runat="server" ResourceKey="lblThumbContPosV" />
                                            <asp:DropDownList ID="ddlThumbContPosV" runat="server">
                                                <asp:ListItem Value="Top" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxThumbContPosVOff" runat="server" />
                                            <asp:DropDownList ID="ddlThumbContPosVAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvThumbContPosVOff" runat="server" ControlToValidate="tbxThumbContPosVOff" />
                                            <asp:RangeValidator ID="rvThumbContPosVOff" runat="server" ControlToValidate="tbxThumbContPosVOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblThumiContPosH" runat="server" ResourceKey="lblThumiContPosH" />
                                            <asp:DropDownList ID="ddlThumiContPosH" runat="server">
                                                <asp:ListItem Value="Left" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxThumbContPosHOff" runat="server" />
                                            <asp:DropDownList ID="ddlThumbContPosHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvThumbContPosHOff" runat="server" ControlToValidate="tbxThumbContPosHOff" />
                                            <asp:RangeValidator ID="rvThumbContPosHOff" runat="server" ControlToValidate="tbxThumbContPosHOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblThumbsAutoHide" runat="server" ResourceKey="lblThumbsAutoHide" />
                                            <asp:CheckBox ID="cbThumbsAutoHide" runat="server" />
                                            <dnn:LabelControl ID="lblThumbsHideSpeed" runat="server" ResourceKey="lblThumbsHideSpeed" />
                                            <asp:TextBox ID="tbxThumbsHideSpeed" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvThumbsHideSpeed" runat="server" ControlToValidate="tbxThumbsHideSpeed" />
                                            <asp:RangeValidator ID="rvThumbsHideSpeed" runat="server" ControlToValidate="tbxThumbsHideSpeed" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblThumbCaptions" runat="server" ResourceKey="lblThumbCaptions" />
                                            <asp:CheckBox ID="cbThumbCaptions" runat="server" />
                                            <dnn:LabelControl ID="lblThumbTitleLenght" runat="server" ResourceKey="lblThumbTitleLenght" />
                                            <asp:TextBox ID="tbxThumbTitleLenght" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvThumbTitleLenght" runat="server" ControlToValidate="tbxThumbTitleLenght" />
                                            <asp:RangeValidator ID="rvThumbTitleLenght" runat="server" ControlToValidate="tbxThumbTitleLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblThumbPagiDuration" runat="server" ResourceKey="lblThumbPagiDuration" />
                                            <asp:TextBox ID="tbxThumbPagiDuration" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvThumbPagiDuration" runat="server" ControlToValidate="tbxThumbPagiDuration" />
                                            <asp:RangeValidator ID="rvThumbPagiDuration" runat="server" ControlToValidate="tbxThumbPagiDuration" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblThumbPagiEasing" runat="server" ResourceKey="lblThumbPagiEasing" />
                                            <asp:DropDownList ID="ddlThumbPagiEasing" runat="server">
                                                <asp:ListItem Value="linear" />
                                                <asp:ListItem Value="swing" />
                                                <asp:ListItem Value="easeInQuad" />
                                                <asp:ListItem Value="easeOutQuad" />
                                                <asp:ListItem Value="easeInOutQuad" />
                                            </asp:DropDownList>
                                            <dnn:LabelControl ID="lblCRTooltips" runat="server" ResourceKey="lblCRTooltips" />
                                            <asp:CheckBox ID="cbCRTooltips" runat="server" />
                                            <div id="pnlTooltips" runat="server">
                                                <dnn:LabelControl ID="lblCRTooltipTitle" runat="server" ResourceKey="lblCRTooltipTitle" />
                                                <asp:CheckBox ID="cbCRTooltipTitle" runat="server" />
                                                <dnn:LabelControl ID="lblCRTooltipTitleLenght" runat="server" ResourceKey="lblCRTooltipTitleLenght" />
                                                <asp:TextBox ID="tbxCRTooltipTitleLenght" runat="server" />
                                                <asp:RequiredFieldValidator ID="rfvCRTooltipTitleLenght" runat="server" ControlToValidate="tbxCRTooltipTitleLenght" />
                                                <asp:RangeValidator ID="rvCRTooltipTitleLenght" runat="server" ControlToValidate="tbxCRTooltipTitleLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                <dnn:LabelControl ID="lblCRTooltipDescript" runat="server" ResourceKey="lblCRTooltipDescript" />
                                                <asp:CheckBox ID="cbCRTooltipDescript" runat="server" />
                                                <dnn:LabelControl ID="lblCRTooltipDescriptLenght" runat="server" ResourceKey="lblCRTooltipDescriptLenght" />
                                                <asp:TextBox ID="tbxCRTooltipDescriptLenght" runat="server" />
                                                <asp:RequiredFieldValidator ID="rfvCRTooltipDescriptLenght" runat="server" ControlToValidate="tbxCRTooltipDescriptLenght" />
                                                <asp:RangeValidator ID="rvCRTooltipDescriptLenght" runat="server" ControlToValidate="tbxCRTooltipDescriptLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                <dnn:LabelControl ID="lblCRToolTipPosition" runat="server" ResourceKey="lblCRToolTipPosition" />
                                                <asp:DropDownList ID="ddlCRToolTipPosition" runat="server">
                                                    <asp:ListItem Value="top" />
                                                    <asp:ListItem Value="left" />
                                                    <asp:ListItem Value="bottom" />
                                                    <asp:ListItem Value="right" />
                                                </asp:DropDownList>
                                                <dnn:LabelControl ID="lblCRToolTipClasss" runat="server" ResourceKey="lblCRToolTipClasss" />
                                                <asp:DropDownList ID="ddlCRToolTipClasss" runat="server">
                                                    <asp:ListItem Value="default" />
                                                </asp:DropDownList>
                                            </div>
                                        </asp:Panel>
                                        <asp:Label ID="lblCRItemInfo" runat="server" />
                                        <asp:CheckBox ID="cbItemInfDisplay" runat="server" />
                                        <asp:Panel ID="pnlItemInfDisplay" runat="server">
                                            <dnn:LabelControl ID="lblItemInfWH" runat="server" ResourceKey="lblItemInfWH" />
                                            <asp:TextBox ID="tbxItemInfWidth" runat="server" />
                                            <asp:DropDownList ID="ddlItemInfWAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxItemInfHeight" runat="server" />
                                            <asp:DropDownList ID="ddlItemInfHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvItemInfWidth" runat="server" ControlToValidate="tbxItemInfWidth" />
                                            <asp:RangeValidator ID="rvItemInfWidth" runat="server" ControlToValidate="tbxItemInfWidth" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <asp:RequiredFieldValidator ID="rfvItemInfHeight" runat="server" ControlToValidate="tbxItemInfHeight" />
                                            <asp:RangeValidator ID="rvItemInfHeight" runat="server" ControlToValidate="tbxItemInfHeight" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblItemInfPosV" runat="server" ResourceKey="lblItemInfPosV" />
                                            <asp:DropDownList ID="ddlItemInfPosV" runat="server">
                                                <asp:ListItem Value="Top" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxItemInfPosVOff" runat="server" />
                                            <asp:DropDownList ID="ddlItemInfPosVAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvItemInfPosVOff" runat="server" ControlToValidate="tbxItemInfPosVOff" />
                                            <asp:RangeValidator ID="rvItemInfPosVOff" runat="server" ControlToValidate="tbxItemInfPosVOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblItemInfPosH" runat="server" ResourceKey="lblItemInfPosH" />
                                            <asp:DropDownList ID="ddlItemInfPosH" runat="server">
                                                <asp:ListItem Value="Left" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxItemInfPosHOff" runat="server" />
                                            <asp:DropDownList ID="ddlItemInfPosHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvItemInfPosHOff" runat="server" ControlToValidate="tbxItemInfPosHOff" />
                                            <asp:RangeValidator ID="rvItemInfPosHOff" runat="server" ControlToValidate="tbxItemInfPosHOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblItemInfTitleLenght" runat="server" ResourceKey="lblItemInfTitleLenght" />
                                            <asp:TextBox ID="tbxItemInfTitleLenght" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvItemInfTitleLenght" runat="server" ControlToValidate="tbxItemInfTitleLenght" />
                                            <asp:RangeValidator ID="rvItemInfTitleLenght" runat="server" ControlToValidate="tbxItemInfTitleLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblItemInfDescriptionLenght" runat="server" ResourceKey="lblItemInfDescriptionLenght" />
                                            <asp:TextBox ID="tbxItemInfDescriptionLenght" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvItemInfDescriptionLenght" runat="server" ControlToValidate="tbxItemInfDescriptionLenght" />
                                            <asp:RangeValidator ID="rvItemInfDescriptionLenght" runat="server" ControlToValidate="tbxItemInfDescriptionLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblChameleonStripHtml" runat="server" ResourceKey="lblChameleonStripHtml" />
                                            <asp:CheckBox ID="cbChameleonStripHtmlDesc" runat="server" />
                                            <dnn:LabelControl ID="lblcrResizeToContent" runat="server" ResourceKey="lblcrResizeToContent" />
                                            <asp:CheckBox ID="cbcrResizeToContent" runat="server" />
                                            <dnn:LabelControl ID="lblcrShowOnHover" runat="server" ResourceKey="lblcrShowOnHover" />
                                            <asp:CheckBox ID="cbcrShowOnHover" runat="server" />
                                        </asp:Panel>
                                        <asp:Label ID="lblCRArrows" runat="server" />
                                        <asp:CheckBox ID="cbArrDisplay" runat="server" />
                                        <asp:Panel ID="pnlArrDisplay" runat="server">
                                            <dnn:LabelControl ID="lblArrAutoHide" runat="server" ResourceKey="lblArrAutoHide" />
                                            <asp:CheckBox ID="cbArrAutoHide" runat="server" />
                                            <dnn:LabelControl ID="lblArrHideSpeed" runat="server" ResourceKey="lblArrHideSpeed" />
                                            <asp:TextBox ID="tbxArrHideSpeed" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvArrHideSpeed" runat="server" ControlToValidate="tbxArrHideSpeed" />
                                            <asp:RangeValidator ID="rvArrHideSpeed" runat="server" ControlToValidate="tbxArrHideSpeed" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblArrPrevPosV" runat="server" ResourceKey="lblArrPrevPosV" />
                                            <asp:DropDownList ID="ddlArrPrevPosV" runat="server">
                                                <asp:ListItem Value="Top" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxArrPrevPosVOff" runat="server" />
                                            <asp:DropDownList ID="ddlArrPrevPosVAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvArrPrevPosVOff" runat="server" ControlToValidate="tbxArrPrevPosVOff" />
                                            <asp:RangeValidator ID="rvArrPrevPosVOff" runat="server" ControlToValidate="tbxArrPrevPosVOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblArrPrevPosH" runat="server" ResourceKey="lblArrPrevPosH" />
                                            <asp:DropDownList ID="ddlArrPrevPosH" runat="server">
                                                <asp:ListItem Value="Left" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxArrPrevPosHOff" runat="server" />
                                            <asp:DropDownList ID="ddlArrPrevPosHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvArrPrevPosHOff" runat="server" ControlToValidate="tbxArrPrevPosHOff" />
                                            <asp:RangeValidator ID="rvArrPrevPosHOff" runat="server" ControlToValidate="tbxArrPrevPosHOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblArrNextPosV" runat="server" ResourceKey="lblArrNextPosV" />
                                            <asp:DropDownList ID="ddlArrNextPosV" runat="server">
                                                <asp:ListItem Value="Top" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxArrNextPosVOff" runat="server" />
                                            <asp:DropDownList ID="ddlArrnextPosVAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvArrNextPosVOff" runat="server" ControlToValidate="tbxArrNextPosVOff" />
                                            <asp:RangeValidator ID="rvArrNextPosVOff" runat="server" ControlToValidate="tbxArrNextPosVOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblArrNextPosH" runat="server" ResourceKey="lblArrNextPosH" />
                                            <asp:DropDownList ID="ddlArrNextPosH" runat="server">
                                                <asp:ListItem Value="Left" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxArrNextPosHOff" runat="server" />
                                            <asp:DropDownList ID="ddlArrnextPosHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvArrNextPosHOff" runat="server" ControlToValidate="tbxArrNextPosHOff" />
                                            <asp:RangeValidator ID="rvArrNextPosHOff" runat="server" ControlToValidate="tbxArrNextPosHOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                        </asp:Panel>
                                        <asp:Label ID="lblCRAutoplay" runat="server" />
                                        <asp:CheckBox ID="cbCRAPEnabled" runat="server" />
                                        <asp:Panel ID="pnlCRAEnabled" runat="server">
                                            <dnn:LabelControl ID="lblCRAPInterval" runat="server" ResourceKey="lblCRAPInterval" />
                                            <asp:TextBox ID="tbxAPInterval" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvAPInterval" runat="server" ControlToValidate="tbxAPInterval" />
                                            <asp:RangeValidator ID="rvAPInterval" runat="server" ControlToValidate="tbxAPInterval" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblAPPauseOnHover" runat="server" ResourceKey="lblAPPauseOnHover" />
                                            <asp:CheckBox ID="cbAPPauseOnHover" runat="server" />
                                            <dnn:LabelControl ID="lblAPIndiDisplay" runat="server" ResourceKey="lblAPIndiDisplay" />
                                            <asp:CheckBox ID="cbAPIndiDisplay" runat="server" />
                                            <asp:Panel ID="pnlCRAPIndPosition" runat="server">
                                                <dnn:LabelControl ID="lblAPIndPosV" runat="server" ResourceKey="lblAPIndPosV" />
                                                <asp:DropDownList ID="ddlAPIndPosV" runat="server">
                                                    <asp:ListItem Value="Top" />
                                                    <asp:ListItem Value="Center" />
                                                    <asp:ListItem Value="Bottom" />
                                                </asp:DropDownList>
                                                <asp:TextBox ID="tbxAPIndPosVOff" runat="server" />
                                                <asp:DropDownList ID="ddlAPindPosVAsRatio" runat="server">
                                                    <asp:ListItem Value="False" Text="px" />
                                                    <asp:ListItem Value="True" Text="%" />
                                                </asp:DropDownList>
                                                <asp:RequiredFieldValidator ID="rfvAPIndPosVOff" runat="server" ControlToValidate="tbxAPIndPosVOff" />
                                                <asp:RangeValidator ID="rvAPIndPosVOff" runat="server" ControlToValidate="tbxAPIndPosVOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                                <dnn:LabelControl ID="lblAPIndPosH" runat="server" ResourceKey="lblAPIndPosH" />
                                                <asp:DropDownList ID="ddlAPIndPosH" runat="server">
                                                    <asp:ListItem Value="Left" />
                                                    <asp:ListItem Value="Center" />
                                                    <asp:ListItem Value="Right" />
                                                </asp:DropDownList>
                                                <asp:TextBox ID="tbxAPIndPosHOff" runat="server" />
                                                <asp:DropDownList ID="ddlAPindPosHAsRatio" runat="server">
                                                    <asp:ListItem Value="False" Text="px" />
                                                    <asp:ListItem Value="True" Text="%" />
                                                </asp:DropDownList>
                                                <asp:RequiredFieldValidator ID="rfvAPIndPosHOff" runat="server" ControlToValidate="tbxAPIndPosHOff" />
                                                <asp:RangeValidator ID="rvAPIndPosHOff" runat="server" ControlToValidate="tbxAPIndPosHOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                                <dnn:LabelControl ID="lblAPIndOrientation" runat="server" ResourceKey="lblAPIndOrientation" />
                                                <asp:DropDownList ID="ddlAPIndOrientation" runat="server">
                                                    <asp:ListItem Value="Horizontal" />
                                                    <asp:ListItem Value="Vertical" />
                                                </asp:DropDownList>
                                                <dnn:LabelControl ID="lblAPIndFlipDriect" runat="server" ResourceKey="lblAPIndFlipDriect" />
                                                <asp:CheckBox ID="cbAPIndFlipDriect" runat="server" />
                                                <dnn:LabelControl ID="lblAPIndWH" runat="server" ResourceKey="lblAPIndWH" />
                                                <asp:TextBox ID="tbxAPIndWidth" runat="server" />
                                                <asp:DropDownList ID="ddlAPindWAsRatio" runat="server">
                                                    <asp:ListItem Value="False" Text="px" />
                                                    <asp:ListItem Value="True" Text="%" />
                                                </asp:DropDownList>
                                                <asp:TextBox ID="tbxAPIndHeight" runat="server" />
                                                <asp:DropDownList ID="ddlAPindHAsRatio" runat="server">
                                                    <asp:ListItem Value="False" Text="px" />
                                                    <asp:ListItem Value="True" Text="%" />
                                                </asp:DropDownList>
                                                <asp:RequiredFieldValidator ID="rfvAPIndWidth" runat="server" ControlToValidate="tbxAPIndWidth" />
                                                <asp:RangeValidator ID="rvAPIndWidth" runat="server" ControlToValidate="tbxAPIndWidth" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                <asp:RequiredFieldValidator ID="rfvAPIndHeight" runat="server" ControlToValidate="tbxAPIndHeight" />
                                                <asp:RangeValidator ID="rvAPIndHeight" runat="server" ControlToValidate="tbxAPIndHeight" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                <dnn:LabelControl ID="lblCRVideoAutoPlay" runat="server" ResourceKey="lblCRVideoAutoPlay" />
                                                <asp:CheckBox ID="cbCRVideoAutoPlay" runat="server" />
                                            </asp:Panel>
                                        </asp:Panel>
                                        <asp:Label ID="lblCRAutoplayToggle" runat="server" />
                                        <asp:CheckBox ID="cbAPTDisplay" runat="server" />
                                        <asp:Panel ID="pnlAPTDisplay" runat="server">
                                            <dnn:LabelControl ID="lblAPTAutoHide" runat="server" ResourceKey="lblAPTAutoHide" />
                                            <asp:CheckBox ID="cbAPTAutoHide" runat="server" />
                                            <dnn:LabelControl ID="lblAPTHideSpeed" runat="server" ResourceKey="lblAPTHideSpeed" />
                                            <asp:TextBox ID="tbxAPTHideSpeed" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvAPTHideSpeed" runat="server" ControlToValidate="tbxAPTHideSpeed" />
                                            <asp:RangeValidator ID="rvAPTHideSpeed" runat="server" ControlToValidate="tbxAPTHideSpeed" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblAPTPosV" runat="server" ResourceKey="lblAPTPosV" />
                                            <asp:DropDownList ID="ddlAPTPosV" runat="server">
                                                <asp:ListItem Value="Top" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxAPTPosVOff" runat="server" />
                                            <asp:DropDownList ID="ddlATTPosVAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvAPTPosVOff" runat="server" ControlToValidate="tbxAPTPosVOff" />
                                            <asp:RangeValidator ID="rvAPTPosVOff" runat="server" ControlToValidate="tbxAPTPosVOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblAPTPosH" runat="server" ResourceKey="lblAPTPosH" />
                                            <asp:DropDownList ID="ddlAPTPosH" runat="server">
                                                <asp:ListItem Value="Left" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxAPTPosHOff" runat="server" />
                                            <asp:DropDownList ID="ddlATTPosHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvAPTPosHOff" runat="server" ControlToValidate="tbxAPTPosHOff" />
                                            <asp:RangeValidator ID="rvAPTPosHOff" runat="server" ControlToValidate="tbxAPTPosHOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                        </asp:Panel>
                                        <asp:Label ID="lblPagination" runat="server" />
                                        <asp:CheckBox ID="cbPagiDisplay" runat="server" />
                                        <asp:Panel ID="pnlPagiDisplay" runat="server">
                                            <dnn:LabelControl ID="lblPagiPageAtOnce" runat="server" ResourceKey="lblPagiPageAtOnce" />
                                            <asp:TextBox ID="tbxPagiPageAtOnce" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvPagiPageAtOnce" runat="server" ControlToValidate="tbxPagiPageAtOnce" />
                                            <asp:RangeValidator ID="rvPagiPageAtOnce" runat="server" ControlToValidate="tbxPagiPageAtOnce" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblPagiDirection" runat="server" ResourceKey="lblPagiDirection" />
                                            <asp:DropDownList ID="ddlPagiDirection" runat="server">
                                                <asp:ListItem Value="Horizontal" />
                                                <asp:ListItem Value="Vertical" />
                                            </asp:DropDownList>
                                            <dnn:LabelControl ID="lblPagiPosV" runat="server" ResourceKey="lblPagiPosV" />
                                            <asp:DropDownList ID="ddlPagiPosV" runat="server">
                                                <asp:ListItem Value="Top" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxPagiPosVOff" runat="server" />
                                            <asp:DropDownList ID="ddlPagiPosVAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvPagiPosVOff" runat="server" ControlToValidate="tbxPagiPosVOff" />
                                            <asp:RangeValidator ID="rvPagiPosVOff" runat="server" ControlToValidate="tbxPagiPosVOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblPagiPosH" runat="server" ResourceKey="lblPagiPosH" />
                                            <asp:DropDownList ID="ddlPagiPosH" runat="server">
                                                <asp:ListItem Value="Left" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxPagiPosHOff" runat="server" />
                                            <asp:DropDownList ID="ddlPagiPosHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvPagiPosHOff" runat="server" ControlToValidate="tbxPagiPosHOff" />
                                            <asp:RangeValidator ID="rvPagiPosHOff" runat="server" ControlToValidate="tbxPagiPosHOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                        </asp:Panel>
                                        <asp:Label ID="lblCRSocialButtons" runat="server" />
                                        <asp:CheckBox ID="cbSocialDisplay" runat="server" />
                                        <asp:Panel ID="pnlSocialDisplay" runat="server">
                                            <dnn:LabelControl ID="lblSocialDirection" runat="server" ResourceKey="lblSocialDirection" />
                                            <asp:DropDownList ID="ddlSocialDirection" runat="server">
                                                <asp:ListItem Value="Horizontal" />
                                                <asp:ListItem Value="Vertical" />
                                            </asp:DropDownList>
                                            <dnn:LabelControl ID="lblSocialPosV" runat="server" ResourceKey="lblSocialPosV" />
                                            <asp:DropDownList ID="ddlSocialPosV" runat="server">
                                                <asp:ListItem Value="Top" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxSocialPosVOff" runat="server" />
                                            <asp:DropDownList ID="ddlSocialPosVAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvSocialPosVOff" runat="server" ControlToValidate="tbxSocialPosVOff" />
                                            <asp:RangeValidator ID="rvSocialPosVOff" runat="server" ControlToValidate="tbxSocialPosVOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblSocialPosH" runat="server" ResourceKey="lblSocialPosH" />
                                            <asp:DropDownList ID="ddlSocialPosH" runat="server">
                                                <asp:ListItem Value="Left" />
                                                <asp:ListItem Value="Center" />
                                                <asp:ListItem Value="Right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxSocialPosHOff" runat="server" />
                                            <asp:DropDownList ID="ddlSocialPosHAsRatio" runat="server">
                                                <asp:ListItem Value="False" Text="px" />
                                                <asp:ListItem Value="True" Text="%" />
                                            </asp:DropDownList>
                                            <asp:RequiredFieldValidator ID="rfvSocialPosHOff" runat="server" ControlToValidate="tbxSocialPosHOff" />
                                            <asp:RangeValidator ID="rvSocialPosHOff" runat="server" ControlToValidate="tbxSocialPosHOff" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                            <dnn:LabelControl ID="lblSocialLoadAfterEffect" runat="server" ResourceKey="lblSocialLoadAfterEffect" />
                                            <asp:CheckBox ID="cbSocialLoadAfterEffect" runat="server" />
                                            <dnn:LabelControl ID="lblSocialButtFace" runat="server" ResourceKey="lblSocialButtFace" />
                                            <asp:CheckBox ID="cbSocialButtFace" runat="server" />
                                            <dnn:LabelControl ID="lblSocialButtGoogle" runat="server" ResourceKey="lblSocialButtGoogle" />
                                            <asp:CheckBox ID="cbSocialButtGoogle" runat="server" />
                                            <dnn:LabelControl ID="lblSocialButtTwitter" runat="server" ResourceKey="lblSocialButtTwitter" />
                                            <asp:CheckBox ID="cbSocialButtTwitter" runat="server" />
                                        </asp:Panel>
                                    </asp:Panel>
                                </asp:Panel>
                                <asp:Panel ID="Panel1532" runat="server">
                                    <asp:Panel ID="pnlAdvancedRSettings" runat="server" Visible="false">
                                        <asp:Label ID="lblAdvancedShowHide" runat="server" />
                                        <asp:Label ID="lblARMainImageTitle" runat="server" />
                                        <dnn:LabelControl ID="lblARMainPictureWH" runat="server" ResourceKey="lblARMainPictureWH" />
                                        <asp:TextBox ID="tbxARMainPictureW" runat="server" />
                                        <asp:TextBox ID="tbxARMainPictureH" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvARMainPictureW" runat="server" ControlToValidate="tbxARMainPictureW" />
                                        <asp:RequiredFieldValidator ID="rfvARMainPictureH" runat="server" ControlToValidate="tbxARMainPictureH" />
                                        <asp:RangeValidator ID="rvARMainPictureW" runat="server" ControlToValidate="tbxARMainPictureW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RangeValidator ID="rvARMainPictureH" runat="server" ControlToValidate="tbxARMainPictureH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblDelay" runat="server" ResourceKey="lblDelay" />
                                        <asp:TextBox ID="tbxDelay" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvDelay" runat="server" ControlToValidate="tbxDelay" />
                                        <asp:RangeValidator ID="rvDelay" runat="server" ControlToValidate="tbxDelay" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblTransition" runat="server" ResourceKey="lblTransition" />
                                        <asp:DropDownList ID="ddlTransition" runat="server" />
                                        <dnn:LabelControl ID="lblTransitionSpeed" runat="server" ResourceKey="lblTransitionSpeed" />
                                        <asp:TextBox ID="tbxTransitionSpeed" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvTransitionSpeed" runat="server" ControlToValidate="tbxTransitionSpeed" />
                                        <asp:RangeValidator ID="rvTransitionSpeed" runat="server" ControlToValidate="tbxTransitionSpeed" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblSizeBlock" runat="server" ResourceKey="lblSizeBlock" />
                                        <asp:TextBox ID="tbxSizeBlock" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvSizeBlock" runat="server" ControlToValidate="tbxSizeBlock" />
                                        <asp:RangeValidator ID="rvSizeBlock" runat="server" ControlToValidate="tbxSizeBlock" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblVerStrip" runat="server" ResourceKey="lblVerStrip" />
                                        <asp:TextBox ID="tbxSizeVStripe" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvSizeVStripe" runat="server" ControlToValidate="tbxSizeVStripe" />
                                        <asp:RangeValidator ID="rvSizeVStripe" runat="server" ControlToValidate="tbxSizeVStripe" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblHorizonStrip" runat="server" ResourceKey="lblHorizonStrip" />
                                        <asp:TextBox ID="tbxSizeHStripe" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvSizeHStripe" runat="server" ControlToValidate="tbxSizeHStripe" />
                                        <asp:RangeValidator ID="rvSizeHStripe" runat="server" ControlToValidate="tbxSizeHStripe" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblDelayBlock" runat="server" ResourceKey="lblDelayBlock" />
                                        <asp:TextBox ID="tbxDelayB" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvDelayB" runat="server" ControlToValidate="tbxDelayB" />
                                        <asp:RangeValidator ID="rvDelayB" runat="server" ControlToValidate="tbxDelayB" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblDelayVS" runat="server" ResourceKey="lblDelayVS" />
                                        <asp:TextBox ID="tbxDelayVS" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvDelayVS" runat="server" ControlToValidate="tbxDelayVS" />
                                        <asp:RangeValidator ID="rvDelayVS" runat="server" ControlToValidate="tbxDelayVS" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblDelayHS" runat="server" ResourceKey="lblDelayHS" />
                                        <asp:TextBox ID="tbxDelayHS" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvDelayHS" runat="server" ControlToValidate="tbxDelayHS" />
                                        <asp:RangeValidator ID="rvDelayHS" runat="server" ControlToValidate="tbxDelayHS" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblAutoCenter" runat="server" ResourceKey="lblAutoCenter" />
                                        <asp:CheckBox ID="cbAutoCenterImages" runat="server" />
                                        <dnn:LabelControl ID="lblPouseMouseover" runat="server" ResourceKey="lblPouseMouseover" />
                                        <asp:CheckBox ID="cbRotationPause" runat="server" />
                                        <dnn:LabelControl ID="lblShuffle" runat="server" ResourceKey="lblShuffle" />
                                        <asp:CheckBox ID="cbShuffle" runat="server" />
                                        <dnn:LabelControl ID="lblPlayOnce" runat="server" ResourceKey="lblPlayOnce" />
                                        <asp:CheckBox ID="cbPlayOnlyOnce" runat="server" />
                                        <asp:Label ID="lblListItemEdit" runat="server" />
                                        <dnn:LabelControl ID="lblItemSeize" runat="server" ResourceKey="lblItemSeize" />
                                        <asp:TextBox ID="tbxItemW" runat="server" />
                                        <asp:TextBox ID="tbxItemH" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvItemW" runat="server" ControlToValidate="tbxItemW" />
                                        <asp:RequiredFieldValidator ID="rfvItemH" runat="server" ControlToValidate="tbxItemH" />
                                        <asp:RangeValidator ID="rvItemW" runat="server" ControlToValidate="tbxItemW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RangeValidator ID="rvItemH" runat="server" ControlToValidate="tbxItemH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblARThumbWH" runat="server" ResourceKey="lblARThumbWH" />
                                        <asp:TextBox ID="tbxARThumbW" runat="server" />
                                        <asp:TextBox ID="tbxARThumbH" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvARThumbW" runat="server" ControlToValidate="tbxARThumbW" />
                                        <asp:RequiredFieldValidator ID="rfvARThumbH" runat="server" ControlToValidate="tbxARThumbH" />
                                        <asp:RangeValidator ID="rvARThumbW" runat="server" ControlToValidate="tbxARThumbW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RangeValidator ID="rvARThumbH" runat="server" ControlToValidate="tbxARThumbH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblNumListItems" runat="server" ResourceKey="lblNumListItems" />
                                        <asp:TextBox ID="tbxNumOfItems" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvNumOfItems" runat="server" ControlToValidate="tbxNumOfItems" />
                                        <asp:RangeValidator ID="rvARTitleLenght0" runat="server" ControlToValidate="tbxNumOfItems" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblARTitleLenght" runat="server" ResourceKey="lblARTitleLenght" />
                                        <asp:TextBox ID="tbxARTitleLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvARTitleLenght" runat="server" ControlToValidate="tbxARTitleLenght" />
                                        <asp:RangeValidator ID="rvARTitleLenght" runat="server" ControlToValidate="tbxARTitleLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblARSubTitleLenght" runat="server" ResourceKey="lblARSubTitleLenght" />
                                        <asp:TextBox ID="tbxARSubTitleLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvARSubTitleLenght" runat="server" ControlToValidate="tbxARSubTitleLenght" />
                                        <asp:RangeValidator ID="rvARSubTitleLenght" runat="server" ControlToValidate="tbxARSubTitleLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblAlignList" runat="server" ResourceKey="lblAlignList" />
                                        <asp:DropDownList ID="ddlAlignList" runat="server">
                                            <asp:ListItem Value="Left" />
                                            <asp:ListItem Value="Center" />
                                            <asp:ListItem Value="Right" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblScrollingType" runat="server" ResourceKey="lblScrollingType" />
                                        <asp:DropDownList ID="ddlScrollingType" runat="server">
                                            <asp:ListItem Value="None" />
                                            <asp:ListItem Value="Horizontal" />
                                            <asp:ListItem Value="Vertical" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblImageRotationStart0" runat="server" ResourceKey="lblImageRotationStart0" />
                                        <asp:CheckBox ID="cbImageRotationStart" runat="server" />
                                        <dnn:LabelControl ID="lblAutoAdjust" runat="server" ResourceKey="lblAutoAdjust" />
                                        <asp:CheckBox ID="cbAutoAdjust" runat="server" />
                                        <dnn:LabelControl ID="lblScrollBar" runat="server" ResourceKey="lblScrollBar" />
                                        <asp:CheckBox ID="cbScrollVis" runat="server" />
                                        <dnn:LabelControl ID="lblDisplayThumb" runat="server" ResourceKey="lblDisplayThumb" />
                                        <asp:CheckBox ID="cbDisplayThumb" runat="server" />
                                        <dnn:LabelControl ID="lblSelArrow" runat="server" ResourceKey="lblSelArrow" />
                                        <asp:CheckBox ID="cbDisplaySel" runat="server" />
                                        <asp:Label ID="lblTbxoptions" runat="server" />
                                        <dnn:LabelControl ID="lblTBWH" runat="server" ResourceKey="lblTBWH" />
                                        <asp:TextBox ID="tbTBW" runat="server" />
                                        <asp:TextBox ID="tbTBH" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbW" runat="server" ControlToValidate="tbTBW" />
                                        <asp:RangeValidator ID="rvARtbTBW" runat="server" ControlToValidate="tbTBW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RequiredFieldValidator ID="rfvtbH" runat="server" ControlToValidate="tbTBH" />
                                        <asp:RangeValidator ID="rvARtbTBH" runat="server" ControlToValidate="tbTBH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblTBPosTop" runat="server" ResourceKey="lblTBPosTop" />
                                        <asp:TextBox ID="tbPosTop" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbPosTop" runat="server" ControlToValidate="tbPosTop" />
                                        <asp:RangeValidator ID="rvtbPosTop" runat="server" ControlToValidate="tbPosTop" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblTBPosLeft" runat="server" ResourceKey="lblTBPosLeft" />
                                        <asp:TextBox ID="tbPosLeft" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbPosLeft" runat="server" ControlToValidate="tbPosLeft" />
                                        <asp:RangeValidator ID="rvtbPosLeft" runat="server" ControlToValidate="tbPosLeft" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblTBTitleLenght" runat="server" ResourceKey="lblTBTitleLenght" />
                                        <asp:TextBox ID="tbxTBTitleLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvTBTitleLenght" runat="server" ControlToValidate="tbxTBTitleLenght" />
                                        <asp:RangeValidator ID="rvTBTitleLenght" runat="server" ControlToValidate="tbxTBTitleLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblARDescriptionLenght" runat="server" ResourceKey="lblARDescriptionLenght" />
                                        <asp:TextBox ID="tbxARDescriptionLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvARDescriptionLenght" runat="server" ControlToValidate="tbxARDescriptionLenght" />
                                        <asp:RangeValidator ID="rvARDescriptionLenght" runat="server" ControlToValidate="tbxARDescriptionLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblTexBoxTran" runat="server" ResourceKey="lblTexBoxTran" />
                                        <asp:DropDownList ID="ddlTBtrans" runat="server">
                                            <asp:ListItem Value="No - Instant" />
                                            <asp:ListItem Value="Fade" />
                                            <asp:ListItem Value="Slide" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblcbTISync" runat="server" ResourceKey="lblcbTISync" />
                                        <asp:CheckBox ID="cbTISync" runat="server" />
                                        <dnn:LabelControl ID="lbltxtBoxMouse0" runat="server" ResourceKey="lbltxtBoxMouse0" />
                                        <asp:CheckBox ID="cbTBappears" runat="server" />
                                        <asp:Label ID="lblDisplayOptions" runat="server" />
                                        <dnn:LabelControl ID="lblCPappears" runat="server" ResourceKey="lblCPappears" />
                                        <asp:CheckBox ID="cbCPappears" runat="server" />
                                        <dnn:LabelControl ID="lblDisplayButton" runat="server" ResourceKey="lblDisplayButton" />
                                        <asp:CheckBox ID="cbDPlayButton" runat="server" />
                                        <dnn:LabelControl ID="lblCurrImageNum" runat="server" ResourceKey="lblCurrImageNum" />
                                        <asp:CheckBox ID="cbDImageNum" runat="server" />
                                        <dnn:LabelControl ID="lblcpalig" runat="server" ResourceKey="lblcpalig" />
                                        <asp:DropDownList ID="ddlCPAlign" runat="server">
                                            <asp:ListItem Value="Top" />
                                            <asp:ListItem Value="Bottom" />
                                        </asp:DropDownList>
                                        <asp:Label ID="lblARAutoplayIndicator" runat="server" />
                                        <dnn:LabelControl ID="lbltimeindicator" runat="server" ResourceKey="lbltimeindicator" />
                                        <asp:CheckBox ID="cbDisplayTimer" runat="server" />
                                        <dnn:LabelControl ID="lbltimeralign" runat="server" ResourceKey="lbltimeralign" />
                                        <asp:DropDownList ID="ddlTimerAlign" runat="server">
                                            <asp:ListItem Value="Top" />
                                            <asp:ListItem Value="Bottom" />
                                        </asp:DropDownList>
                                    </asp:Panel>
                                </asp:Panel>
                                <asp:Panel ID="Panel5" runat="server">
                                    <asp:Panel ID="pnlFCRotator" runat="server" Visible="false">
                                        <asp:Label ID="lblFCROptions" runat="server" />
                                        <dnn:LabelControl ID="lblFCMainPictureWH" runat="server" ResourceKey="lblFCMainPictureWH" />
                                        <asp:TextBox ID="tbxFCMainPictureW" runat="server" />
                                        <asp:TextBox ID="tbxFCMainPictureH" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCMainPictureW" runat="server" ControlToValidate="tbxFCMainPictureW" />
                                        <asp:RequiredFieldValidator ID="rfvFCMainPictureH" runat="server" ControlToValidate="tbxFCMainPictureH" />
                                        <asp:RangeValidator ID="rvFCMainPictureW" runat="server" ControlToValidate="tbxFCMainPictureW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RangeValidator ID="rvFCMainPictureH" runat="server" ControlToValidate="tbxFCMainPictureH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblFCRFCRLoaderColor" runat="server" ResourceKey="lblFCRFCRLoaderColor" />
                                        <asp:TextBox ID="tbxFCRLoaderColor" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRLoaderColor" runat="server" ControlToValidate="tbxFCRLoaderColor" />
                                        <asp:RegularExpressionValidator ID="revFCRLoaderColor" runat="server" ControlToValidate="tbxFCRLoaderColor" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <dnn:LabelControl ID="lblFCRInnerSideColor" runat="server" ResourceKey="lblFCRInnerSideColor" />
                                        <asp:TextBox ID="tbxFCRInnerSideColor" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRInnerSideColor" runat="server" ControlToValidate="tbxFCRInnerSideColor" />
                                        <asp:RegularExpressionValidator ID="revFCRInnerSideColor" runat="server" ControlToValidate="tbxFCRInnerSideColor" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <dnn:LabelControl ID="lblFCRSideShadowAlpha" runat="server" ResourceKey="lblFCRSideShadowAlpha" />
                                        <asp:TextBox ID="tbxFCRSideShadowAlpha" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRSideShadowAlpha" runat="server" ControlToValidate="tbxFCRSideShadowAlpha" />
                                        <asp:RangeValidator ID="rvFCRSideShadowAlpha" runat="server" ControlToValidate="tbxFCRSideShadowAlpha" Type="Double" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblFCRDropShadowAlpha" runat="server" ResourceKey="lblFCRDropShadowAlpha" />
                                        <asp:TextBox ID="tbxFCRDropShadowAlpha" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRDropShadowAlpha" runat="server" ControlToValidate="tbxFCRDropShadowAlpha" />
                                        <asp:RangeValidator ID="rvFCRDropShadowAlpha" runat="server" ControlToValidate="tbxFCRDropShadowAlpha" Type="Double" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblvDropShadowDistance" runat="server" ResourceKey="lblvDropShadowDistance" />
                                        <asp:TextBox ID="tbxFCRDropShadowDistance" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRDropShadowDistance" runat="server" ControlToValidate="tbxFCRDropShadowDistance" />
                                        <dnn:LabelControl ID="lblFCRDropShadowScale" runat="server" ResourceKey="lblFCRDropShadowScale" />
                                        <asp:TextBox ID="tbxFCRDropShadowScale" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRDropShadowScale" runat="server" ControlToValidate="tbxFCRDropShadowScale" />
                                        <asp:RangeValidator ID="rvFCRDropShadowScale" runat="server" ControlToValidate="tbxFCRDropShadowScale" Type="Double" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblFCRDropShadowBlurX" runat="server" ResourceKey="lblFCRDropShadowBlurX" />
                                        <asp:TextBox ID="tbxFCRDropShadowBlurX" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRDropShadowBlurX" runat="server" ControlToValidate="tbxFCRDropShadowBlurX" />
                                        <dnn:LabelControl ID="lblFCRDropShadowBlurY" runat="server" ResourceKey="lblFCRDropShadowBlurY" />
                                        <asp:TextBox ID="tbxFCRDropShadowBlurY" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRDropShadowBlurY" runat="server" ControlToValidate="tbxFCRDropShadowBlurY" />
                                        <asp:Label ID="lblFCRMenu" runat="server" />
                                        <dnn:LabelControl ID="lblFCRMenuDistanceX" runat="server" ResourceKey="lblFCRMenuDistanceX" />
                                        <asp:TextBox ID="tbxFCRMenuDistanceX" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRMenuDistanceX" runat="server" ControlToValidate="tbxFCRMenuDistanceX" />
                                        <dnn:LabelControl ID="lblFCRMenuDistanceY" runat="server" ResourceKey="lblFCRMenuDistanceY" />
                                        <asp:TextBox ID="tbxFCRMenuDistanceY" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRMenuDistanceY" runat="server" ControlToValidate="tbxFCRMenuDistanceY" />
                                        <dnn:LabelControl ID="lblFCRMenuColor1" runat="server" ResourceKey="lblFCRMenuColor1" />
                                        <asp:TextBox ID="tbxFCRMenuColor1" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRMenuColor1" runat="server" ControlToValidate="tbxFCRMenuColor1" />
                                        <asp:RegularExpressionValidator ID="evFCRMenuColor1" runat="server" ControlToValidate="tbxFCRMenuColor1" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <dnn:LabelControl ID="lblFCRMenuColor2" runat="server" ResourceKey="lblFCRMenuColor2" />
                                        <asp:TextBox ID="tbxFCRMenuColor2" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRMenuColor2" runat="server" ControlToValidate="tbxFCRMenuColor2" />
                                        <asp:RegularExpressionValidator ID="revFCRMenuColor2" runat="server" ControlToValidate="tbxFCRMenuColor2" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <dnn:LabelControl ID="lblFCRMenuColor3" runat="server" ResourceKey="lblFCRMenuColor3" />
                                        <asp:TextBox ID="tbxFCRMenuColor3" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRMenuColor3" runat="server" ControlToValidate="tbxFCRMenuColor3" />
                                        <asp:RegularExpressionValidator ID="revFCRMenuColor3" runat="server" ControlToValidate="tbxFCRMenuColor3" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <asp:Label ID="lblFCRControl" runat="server" />
                                        <dnn:LabelControl ID="lblFCRControlSize" runat="server" ResourceKey="lblFCRControlSize" />
                                        <asp:TextBox ID="tbxFCRControlSize" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRControlSize" runat="server" ControlToValidate="tbxFCRControlSize" />
                                        <dnn:LabelControl ID="lblFCRControlDistance" runat="server" ResourceKey="lblFCRControlDistance" />
                                        <asp:TextBox ID="tbxFCRControlDistance" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRControlDistance" runat="server" ControlToValidate="tbxFCRControlDistance" />
                                        <dnn:LabelControl ID="lblFCRControlColor1" runat="server" ResourceKey="lblFCRControlColor1" />
                                        <asp:TextBox ID="tbxFCRControlColor1" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRControlColor1" runat="server" ControlToValidate="tbxFCRControlColor1" />
                                        <asp:RegularExpressionValidator ID="revFCRControlColor1" runat="server" ControlToValidate="tbxFCRControlColor1" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <dnn:LabelControl ID="lblFCRControlColor2" runat="server" ResourceKey="lblFCRControlColor2" />
                                        <asp:TextBox ID="tbxFCRControlColor2" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRControlColor2" runat="server" ControlToValidate="tbxFCRControlColor2" />
                                        <asp:RegularExpressionValidator ID="revFCRControlColor2" runat="server" ControlToValidate="tbxFCRControlColor2" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <dnn:LabelControl ID="lblFCRControlAlpha" runat="server" ResourceKey="lblFCRControlAlpha" />
                                        <asp:TextBox ID="tbxFCRControlAlpha" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRControlAlpha" runat="server" ControlToValidate="tbxFCRControlAlpha" />
                                        <dnn:LabelControl ID="lblFCRControlAlphaOver" runat="server" ResourceKey="lblFCRControlAlphaOver" />
                                        <asp:TextBox ID="tbxFCRControlAlphaOver" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRControlAlphaOver" runat="server" ControlToValidate="tbxFCRControlAlphaOver" />
                                        <dnn:LabelControl ID="lblFCRControlsX" runat="server" ResourceKey="lblFCRControlsX" />
                                        <asp:TextBox ID="tbxFCRControlsX" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRControlsX" runat="server" ControlToValidate="tbxFCRControlsX" />
                                        <dnn:LabelControl ID="lblFCRControlsY" runat="server" ResourceKey="lblFCRControlsY" />
                                        <asp:TextBox ID="tbxFCRControlsY" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRControlsY" runat="server" ControlToValidate="tbxFCRControlsY" />
                                        <dnn:LabelControl ID="lblFCRControlsAlign" runat="server" ResourceKey="lblFCRControlsAlign" />
                                        <asp:DropDownList ID="ddlFCRControlsAlign" runat="server">
                                            <asp:ListItem Value="LEFT" />
                                            <asp:ListItem Value="CENTER" />
                                            <asp:ListItem Value="RIGHT" />
                                        </asp:DropDownList>
                                        <asp:Label ID="lblFCRTooltip" runat="server" />
                                        <dnn:LabelControl ID="lblFCRTooltipHeight" runat="server" ResourceKey="lblFCRTooltipHeight" />
                                        <asp:TextBox ID="tbxFCRTooltipHeight" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTooltipHeight" runat="server" ControlToValidate="tbxFCRTooltipHeight" />
                                        <dnn:LabelControl ID="lblFCRTooltipColor" runat="server" ResourceKey="lblFCRTooltipColor" />
                                        <asp:TextBox ID="tbxFCRTooltipColor" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTooltipColor" runat="server" ControlToValidate="tbxFCRTooltipColor" />
                                        <asp:RegularExpressionValidator ID="revFCRTooltipColor" runat="server" ControlToValidate="tbxFCRTooltipColor" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <dnn:LabelControl ID="lblFCRTooltipTextY" runat="server" ResourceKey="lblFCRTooltipTextY" />
                                        <asp:TextBox ID="tbxFCRTooltipTextY" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTooltipTextY" runat="server" ControlToValidate="tbxFCRTooltipTextY" />
                                        <dnn:LabelControl ID="lblFCRTooltipTextStyle" runat="server" ResourceKey="lblFCRTooltipTextStyle" />
                                        <asp:TextBox ID="tbxFCRTooltipTextStyle" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTooltipTextStyle" runat="server" ControlToValidate="tbxFCRTooltipTextStyle" />
                                        <dnn:LabelControl ID="lblFCRTooltipTextColor" runat="server" ResourceKey="lblFCRTooltipTextColor" />
                                        <asp:TextBox ID="tbxFCRTooltipTextColor" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTooltipTextColor" runat="server" ControlToValidate="tbxFCRTooltipTextColor" />
                                        <asp:RegularExpressionValidator ID="revFCRTooltipTextColor" runat="server" ControlToValidate="tbxFCRTooltipTextColor" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <dnn:LabelControl ID="lblFCRTooltipMarginLeft" runat="server" ResourceKey="lblFCRTooltipMarginLeft" />
                                        <asp:TextBox ID="tbxFCRTooltipMarginLeft" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTooltipMarginLeft" runat="server" ControlToValidate="tbxFCRTooltipMarginLeft" />
                                        <dnn:LabelControl ID="lblFCRTooltipMarginRight" runat="server" ResourceKey="lblFCRTooltipMarginRight" />
                                        <asp:TextBox ID="tbxFCRTooltipMarginRight" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTooltipMarginRight" runat="server" ControlToValidate="tbxFCRTooltipMarginRight" />
                                        <dnn:LabelControl ID="lblFCRTooltipTextSharpness" runat="server" ResourceKey="lblFCRTooltipTextSharpness" />
                                        <asp:TextBox ID="tbxFCRTooltipTextSharpness" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTooltipTextSharpness" runat="server" ControlToValidate="tbxFCRTooltipTextSharpness" />
                                        <dnn:LabelControl ID="lblFCRTooltipTextThickness" runat="server" ResourceKey="lblFCRTooltipTextThickness" />
                                        <asp:TextBox ID="tbxFCRTooltipTextThickness" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTooltipTextThickness" runat="server" ControlToValidate="tbxFCRTooltipTextThickness" />
                                        <asp:Label ID="lblFCRInfoBox" runat="server" />
                                        <dnn:LabelControl ID="lblFCRInfoWidth" runat="server" ResourceKey="lblFCRInfoWidth" />
                                        <asp:TextBox ID="tbxFCRInfoWidth" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRInfoWidth" runat="server" ControlToValidate="tbxFCRInfoWidth" />
                                        <dnn:LabelControl ID="lblFCRInfoBackground" runat="server" ResourceKey="lblFCRInfoBackground" />
                                        <asp:TextBox ID="tbxFCRInfoBackground" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRInfoBackground" runat="server" ControlToValidate="tbxFCRInfoBackground" />
                                        <asp:RegularExpressionValidator ID="revFCRInfoBackground" runat="server" ControlToValidate="tbxFCRInfoBackground" ValidationExpression="#?[0-9A-Fa-f]{6}" />
                                        <dnn:LabelControl ID="lblFCRInfoBackgroundAlpha" runat="server" ResourceKey="lblFCRInfoBackgroundAlpha" />
                                        <asp:TextBox ID="tbxFCRInfoBackgroundAlpha" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRInfoBackgroundAlpha" runat="server" ControlToValidate="tbxFCRInfoBackgroundAlpha" />
                                        <dnn:LabelControl ID="lblFCRInfoMargin" runat="server" ResourceKey="lblFCRInfoMargin" />
                                        <asp:TextBox ID="tbxFCRInfoMargin" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRInfoMargin" runat="server" ControlToValidate="tbxFCRInfoMargin" />
                                        <dnn:LabelControl ID="lblFCRInfoSharpness" runat="server" ResourceKey="lblFCRInfoSharpness" />
                                        <asp:TextBox ID="tbxFCRInfoSharpness" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRInfoSharpness" runat="server" ControlToValidate="tbxFCRInfoSharpness" />
                                        <dnn:LabelControl ID="lblFCRInfoThickness" runat="server" ResourceKey="lblFCRInfoThickness" />
                                        <asp:TextBox ID="tbxFCRInfoThickness" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRInfoThickness" runat="server" ControlToValidate="tbxFCRInfoThickness" />
                                        <asp:Label ID="lblFCRTrans" runat="server" />
                                        <dnn:LabelControl ID="lblFCRTransition" runat="server" ResourceKey="lblFCRTransition" />
                                        <asp:DropDownList ID="ddlFCRTransition" runat="server" />
                                        <dnn:LabelControl ID="lblFCRPieces" runat="server" ResourceKey="lblFCRPieces" />
                                        <asp:TextBox ID="tbxFCRPieces" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRPieces" runat="server" ControlToValidate="tbxFCRPieces" />
                                        <dnn:LabelControl ID="lblFCRTime" runat="server" ResourceKey="lblFCRTime" />
                                        <asp:TextBox ID="tbxFCRTime" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRTime" runat="server" ControlToValidate="tbxFCRTime" />
                                        <dnn:LabelControl ID="lblFCRDelay" runat="server" ResourceKey="lblFCRDelay" />
                                        <asp:TextBox ID="tbxFCRDelay" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRDelay" runat="server" ControlToValidate="tbxFCRDelay" />
                                        <dnn:LabelControl ID="lblFCRDepthOffset" runat="server" ResourceKey="lblFCRDepthOffset" />
                                        <asp:TextBox ID="tbxFCRDepthOffset" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRDepthOffset" runat="server" ControlToValidate="tbxFCRDepthOffset" />
                                        <dnn:LabelControl ID="lblFCRCubeDistance" runat="server" ResourceKey="lblFCRCubeDistance" />
                                        <asp:TextBox ID="tbxFCRCubeDistance" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvCubeDistance" runat="server" ControlToValidate="tbxFCRCubeDistance" />
                                        <dnn:LabelControl ID="lblFCRAutoplay" runat="server" ResourceKey="lblFCRAutoplay" />
                                        <asp:TextBox ID="tbxFCRAutoplay" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRAutoplay" runat="server" ControlToValidate="tbxFCRAutoplay" />
                                        <dnn:LabelControl ID="lblFCRFieldOfView" runat="server" ResourceKey="lblFCRFieldOfView" />
                                        <asp:TextBox ID="tbxFCRFieldOfView" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvFCRFieldOfView" runat="server" ControlToValidate="tbxFCRFieldOfView" />
                                    </asp:Panel>
                                </asp:Panel>
                                <asp:Panel ID="Panel1013" runat="server">
                                    <asp:Panel ID="pnlCarouselRotator" runat="server" Visible="false">
                                        <asp:Label ID="lblCarouselnumOfRows" runat="server" />
                                        <asp:TextBox ID="tbxCarouselnumOfRows" runat="server" Text="1" />
                                        <asp:RequiredFieldValidator ID="rfvnumOfRows" runat="server" ControlToValidate="tbxCarouselnumOfRows" />
                                        <asp:RangeValidator ID="rvnumOfRows" runat="server" ControlToValidate="tbxCarouselnumOfRows" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:Label ID="lblCarouselnumOfColumns" runat="server" />
                                        <asp:TextBox ID="tbxCarouselnumOfColumns" runat="server" Text="1" />
                                        <asp:RequiredFieldValidator ID="rfvnumOfColumns" runat="server" ControlToValidate="tbxCarouselnumOfColumns" />
                                        <asp:RangeValidator ID="rvnumOfColumns" runat="server" ControlToValidate="tbxCarouselnumOfColumns" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:Label ID="lblmcContainerWidth" runat="server" />
                                        <asp:RadioButtonList ID="rblCarouselMainWidthType" runat="server">
                                            <asp:ListItem Value="false" Text="Absolute" />
                                            <asp:ListItem Value="true" Text="Relative" Selected="true" />
                                        </asp:RadioButtonList>
                                        <asp:Label ID="lblCarouselRSliderWPXInfo" runat="server" />
                                        <asp:TextBox ID="tbxCarouselRSliderW" runat="server" />
                                        <asp:Label ID="lblCarouselRSliderWType" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvCarouselRSliderW" runat="server" ControlToValidate="tbxCarouselRSliderW" />
                                        <asp:RangeValidator ID="rvCarouselRSliderW" runat="server" ControlToValidate="tbxCarouselRSliderW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:Label ID="lblmcContainerHeight" runat="server" />
                                        <asp:RadioButtonList ID="rblCarouselMainHeightType" runat="server">
                                            <asp:ListItem Value="false" Text="Absolute" />
                                            <asp:ListItem Value="true" Text="Relative" Selected="true" />
                                        </asp:RadioButtonList>
                                        <asp:Label ID="lblCarouselRSliderHPXInfo" runat="server" />
                                        <asp:TextBox ID="tbxCarouselRSliderH" runat="server" />
                                        <asp:Label ID="lblCarouselRSliderHType" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvCarouselRSliderH" runat="server" ControlToValidate="tbxCarouselRSliderH" />
                                        <asp:RangeValidator ID="rvCarouselRSliderH" runat="server" ControlToValidate="tbxCarouselRSliderH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:TextBox ID="tbxCarCompensationTopMargin" runat="server" />
                                        <asp:TextBox ID="tbxCarCompensationRightMargin" runat="server" />
                                        <asp:TextBox ID="tbxCarCompensationBottomMargin" runat="server" />
                                        <asp:TextBox ID="tbxCarCompensationLeftMargin" runat="server" />
                                        <asp:TextBox ID="tbxItemTopPadding" runat="server" />
                                        <asp:TextBox ID="tbxItemLeftPadding" runat="server" />
                                        <asp:Label ID="lblWidth" runat="server" />
                                        <asp:TextBox ID="tbxCarouselItemW" runat="server" />
                                        <asp:Label ID="lblPx" runat="server" />
                                        <asp:Label ID="lblHeight" runat="server" />
                                        <asp:TextBox ID="tbxCarouselItemH" runat="server" />
                                        <asp:Label ID="Label2" runat="server" />
                                        <asp:Label ID="lblCaruselRMainPanel" runat="server" />
                                        <dnn:LabelControl ID="lblCarouselOrientation" runat="server" ResourceKey="lblCarouselOrientation" />
                                        <asp:DropDownList ID="ddlCarouselOrientation" runat="server">
                                            <asp:ListItem Value="horizontal" />
                                            <asp:ListItem Value="vertical" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblSlideDuration" runat="server" ResourceKey="lblSlideDuration" />
                                        <asp:TextBox ID="tbxCarouselSlideDuration" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvSlideDuration" runat="server" ControlToValidate="tbxCarouselSlideDuration" />
                                        <asp:RangeValidator ID="rvSlideDuration" runat="server" ControlToValidate="tbxCarouselSlideDuration" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCarouselStep" runat="server" ResourceKey="lblCarouselStep" />
                                        <asp:DropDownList ID="ddlCarouselStep" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCarouselStep_SelectedIndexChanged">
                                            <asp:ListItem Value="slide" />
                                            <asp:ListItem Value="page" />
                                        </asp:DropDownList>
                                        <asp:DropDownList ID="ddlCarouselPageEffect" runat="server" Visible="false">
                                            <asp:ListItem Value="none" />
                                            <asp:ListItem Value="fade" />
                                            <asp:ListItem Value="scroll" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblCarouselEasing" runat="server" ResourceKey="lblCarouselEasing" />
                                        <asp:DropDownList ID="ddlCarouselEasing" runat="server">
                                            <asp:ListItem Value="linear" />
                                            <asp:ListItem Value="swing" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblCarouselInfinite" runat="server" ResourceKey="lblCarouselInfinite" />
                                        <asp:CheckBox ID="cbCarouselInfinite" runat="server" />
                                        <dnn:LabelControl ID="lblIsDraggable" runat="server" ResourceKey="lblIsDraggable" />
                                        <asp:CheckBox ID="cbIsDraggable" runat="server" />
                                        <dnn:LabelControl ID="lblCarouselAutoplay" runat="server" ResourceKey="lblCarouselAutoplay" />
                                        <asp:CheckBox ID="cbCarouselAutoplay" runat="server" />
                                        <asp:TextBox ID="tbxCarouselAutoplay" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvCarouselAutoplay" runat="server" ControlToValidate="tbxCarouselAutoplay" />
                                        <asp:RangeValidator ID="rvCarouselAutoplay" runat="server" ControlToValidate="tbxCarouselAutoplay" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCarouselLinkOpen" runat="server" ResourceKey="lblCarouselLinkOpen" />
                                        <asp:DropDownList ID="ddlCarouselLinkOpen" runat="server">
                                            <asp:ListItem Value="_self" Text="Same window" />
                                            <asp:ListItem Value="_blank" Text="New window" />
                                        </asp:DropDownList>
                                        <asp:Label ID="lblCarouselPicture" runat="server" />
                                        <dnn:LabelControl ID="lblCarouselPictureThumb" runat="server" ResourceKey="lblCarouselPictureThumb" />
                                        <asp:TextBox ID="tbxCarouselThumbW" runat="server" />
                                        <asp:TextBox ID="tbxCarouselThumbH" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvCarouselThumbW" runat="server" ControlToValidate="tbxCarouselThumbW" />
                                        <asp:RequiredFieldValidator ID="rfvCarouselThumbH" runat="server" ControlToValidate="tbxCarouselThumbH" />
                                        <asp:RangeValidator ID="rvCarouselThumbW" runat="server" ControlToValidate="tbxCarouselThumbW" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RangeValidator ID="rvCarouselThumbH" runat="server" ControlToValidate="tbxCarouselThumbH" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:Label ID="lblCarouselRItemInfo" runat="server" />
                                        <dnn:LabelControl ID="lblCarouselItemInfTitleLenght" runat="server" ResourceKey="lblCarouselItemInfTitleLenght" />
                                        <asp:TextBox ID="tbxCarouselItemInfTitleLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvCarouselItemInfTitleLenght" runat="server" ControlToValidate="tbxCarouselItemInfTitleLenght" />
                                        <asp:RangeValidator ID="rvCarouselItemInfTitleLenght" runat="server" ControlToValidate="tbxCarouselItemInfTitleLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCarouselItemInfDescriptionLenght" runat="server" ResourceKey="lblCarouselItemInfDescriptionLenght" />
                                        <asp:TextBox ID="tbxCarouselItemInfDescriptionLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvCarouselItemInfDescriptionLenght" runat="server" ControlToValidate="tbxCarouselItemInfDescriptionLenght" />
                                        <asp:RangeValidator ID="rvCarouselItemInfDescriptionLenght" runat="server" ControlToValidate="tbxCarouselItemInfDescriptionLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCarouselStripHtml" runat="server" ResourceKey="lblCarouselStripHtml" />
                                        <asp:CheckBox ID="cbCarouselStripHtmlDesc" runat="server" />
                                        <asp:Label ID="lblCarouselRArrows" runat="server" />
                                        <asp:CheckBox ID="cbCarouselArrDisplay" runat="server" />
                                        <asp:Panel ID="pnlCarouselArrDisplay" runat="server">
                                            <dnn:LabelControl ID="lblCarouselArrAutoHide" runat="server" ResourceKey="lblCarouselArrAutoHide" />
                                            <asp:CheckBox ID="cbCarouselArrAutoHide" runat="server" />
                                            <dnn:LabelControl ID="lblCarouselArrPrevPosV" runat="server" ResourceKey="lblCarouselArrPrevPosV" />
                                            <asp:DropDownList ID="ddlCarouselArrPrevPosV" runat="server">
                                                <asp:ListItem Value="top" />
                                                <asp:ListItem Value="center" />
                                                <asp:ListItem Value="bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxCarouselArrPrevPosVOff" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvCarouselArrPrevPosVOff" runat="server" ControlToValidate="tbxCarouselArrPrevPosVOff" />
                                            <asp:RangeValidator ID="rvCarouselArrPrevPosVOff" runat="server" ControlToValidate="tbxCarouselArrPrevPosVOff" Type="Double" MinimumValue="-100000" MaximumValue="100000" />
                                            <asp:DropDownList ID="ddlArrPrevVAsRatio" runat="server">
                                                <asp:ListItem Value="false" Text="px" />
                                                <asp:ListItem Value="true" Text="%" />
                                            </asp:DropDownList>
                                            <dnn:LabelControl ID="lblCarouselArrPrevPosH" runat="server" ResourceKey="lblCarouselArrPrevPosH" />
                                            <asp:DropDownList ID="ddlCarouselArrPrevPosH" runat="server">
                                                <asp:ListItem Value="left" />
                                                <asp:ListItem Value="center" />
                                                <asp:ListItem Value="right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxCarouselArrPrevPosHOff" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvCarouselArrPrevPosHOff" runat="server" ControlToValidate="tbxCarouselArrPrevPosHOff" />
                                            <asp:RangeValidator ID="rvCarouselArrPrevPosHOff" runat="server" ControlToValidate="tbxCarouselArrPrevPosHOff" Type="Double" MinimumValue="-100000" MaximumValue="100000" />
                                            <asp:DropDownList ID="ddlArrPrevHAsRatio" runat="server">
                                                <asp:ListItem Value="false" Text="px" />
                                                <asp:ListItem Value="true" Text="%" />
                                            </asp:DropDownList>
                                            <dnn:LabelControl ID="lblCarouselArrNextPosV" runat="server" ResourceKey="lblCarouselArrNextPosV" />
                                            <asp:DropDownList ID="ddlCarouselArrNextPosV" runat="server">
                                                <asp:ListItem Value="top" />
                                                <asp:ListItem Value="center" />
                                                <asp:ListItem Value="bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxCarouselArrNextPosVOff" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvCarouselArrNextPosVOff" runat="server" ControlToValidate="tbxCarouselArrNextPosVOff" />
                                            <asp:RangeValidator ID="rvCarouselArrNextPosVOff" runat="server" ControlToValidate="tbxCarouselArrNextPosVOff" Type="Double" MinimumValue="-100000" MaximumValue="100000" />
                                            <asp:DropDownList ID="ddlArrNextVAsRatio" runat="server">
                                                <asp:ListItem Value="false" Text="px" />
                                                <asp:ListItem Value="true" Text="%" />
                                            </asp:DropDownList>
                                            <dnn:LabelControl ID="lblCarouselArrNextPosH" runat="server" ResourceKey="lblCarouselArrNextPosH" />
                                            <asp:DropDownList ID="ddlCarouselArrNextPosH" runat="server">
                                                <asp:ListItem Value="left" />
                                                <asp:ListItem Value="center" />
                                                <asp:ListItem Value="right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxCarouselArrNextPosHOff" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvCarouselArrNextPosHOff" runat="server" ControlToValidate="tbxCarouselArrNextPosHOff" />
                                            <asp:RangeValidator ID="rvCarouselArrNextPosHOff" runat="server" ControlToValidate="tbxCarouselArrNextPosHOff" Type="Double" MinimumValue="-100000" MaximumValue="100000" />
                                            <asp:DropDownList ID="ddlArrNextHAsRatio" runat="server">
                                                <asp:ListItem Value="false" Text="px" />
                                                <asp:ListItem Value="true" Text="%" />
                                            </asp:DropDownList>
                                        </asp:Panel>
                                        <asp:Label ID="lblCarouselPagination" runat="server" />
                                        <dnn:LabelControl ID="lblCarouselPagiInfo" runat="server" ResourceKey="lblCarouselPagiInfo" />
                                        <asp:CheckBox ID="cbCarouselPagiDisplay" runat="server" />
                                        <asp:Panel ID="pnlCarouselPagiDisplay" runat="server">
                                            <dnn:LabelControl ID="lblCarouselPagiPosV" runat="server" ResourceKey="lblCarouselPagiPosV" />
                                            <asp:DropDownList ID="ddlCarouselPagiPosV" runat="server">
                                                <asp:ListItem Value="top" />
                                                <asp:ListItem Value="center" />
                                                <asp:ListItem Value="bottom" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxCarouselPagiPosVOff" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvCarouselPagiPosVOff" runat="server" ControlToValidate="tbxCarouselPagiPosVOff" />
                                            <asp:RangeValidator ID="rvCarouselPagiPosVOff" runat="server" ControlToValidate="tbxCarouselPagiPosVOff" Type="Double" MinimumValue="-100000" MaximumValue="100000" />
                                            <asp:DropDownList ID="ddlCarouselPagiPosVRatio" runat="server">
                                                <asp:ListItem Value="false" Text="px" />
                                                <asp:ListItem Value="true" Text="%" />
                                            </asp:DropDownList>
                                            <dnn:LabelControl ID="lblCarouselPagiPosH" runat="server" ResourceKey="lblCarouselPagiPosH" />
                                            <asp:DropDownList ID="ddlCarouselPagiPosH" runat="server">
                                                <asp:ListItem Value="left" />
                                                <asp:ListItem Value="center" />
                                                <asp:ListItem Value="right" />
                                            </asp:DropDownList>
                                            <asp:TextBox ID="tbxCarouselPagiPosHOff" runat="server" />
                                            <asp:RequiredFieldValidator ID="rfvCarouselPagiPosHOff" runat="server" ControlToValidate="tbxCarouselPagiPosHOff" />
                                            <asp:RangeValidator ID="rvCarouselPagiPosHOff" runat="server" ControlToValidate="tbxCarouselPagiPosHOff" Type="Double" MinimumValue="-100000" MaximumValue="100000" />
                                            <asp:DropDownList ID="ddlCarouselPagiPosHRatio" runat="server">
                                                <asp:ListItem Value="false" Text="px" />
                                                <asp:ListItem Value="true" Text="%" />
                                            </asp:DropDownList>
                                        </asp:Panel>
                                    </asp:Panel>
                                </asp:Panel>
                                <asp:Panel ID="Panel1014" runat="server">
                                    <asp:Panel ID="pnlPokerCarouselRotator" runat="server" Visible="false">
                                        <asp:Label ID="lblPokerOptions" runat="server" />
                                        <dnn:LabelControl ID="lblpkrcarouselWidth" runat="server" ResourceKey="lblpkrcarouselWidth" />
                                        <asp:TextBox ID="tbxpkrcarouselWidth" runat="server" />
                                        <asp:TextBox ID="tbxpkrcarouselHeight" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrcarouselWidth" runat="server" ControlToValidate="tbxpkrcarouselWidth" />
                                        <asp:RangeValidator ID="rvpkrpkrcarouselWidth" runat="server" ControlToValidate="tbxpkrcarouselWidth" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RequiredFieldValidator ID="rfvpkrcarouselHeight" runat="server" ControlToValidate="tbxpkrcarouselHeight" />
                                        <asp:RangeValidator ID="rvpkrpkrcarouselHeight" runat="server" ControlToValidate="tbxpkrcarouselHeight" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrfrontWidth" runat="server" ResourceKey="lblpkrfrontWidth" />
                                        <asp:TextBox ID="tbxpkrfrontWidth" runat="server" />
                                        <asp:TextBox ID="tbxpkrfrontHeight" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrfrontWidth" runat="server" ControlToValidate="tbxpkrfrontWidth" />
                                        <asp:RangeValidator ID="rvpkrfrontWidth" runat="server" ControlToValidate="tbxpkrfrontWidth" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RequiredFieldValidator ID="rfvpkrfrontHeight" runat="server" ControlToValidate="tbxpkrfrontHeight" />
                                        <asp:RangeValidator ID="rvpkrfrontHeight" runat="server" ControlToValidate="tbxpkrfrontHeight" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrhAlign" runat="server" ResourceKey="lblpkrhAlign" />
                                        <asp:DropDownList ID="ddlpkrhAlign" runat="server">
                                            <asp:ListItem Value="left" />
                                            <asp:ListItem Value="center" />
                                            <asp:ListItem Value="right" />
                                        </asp:DropDownList>
                                        <asp:DropDownList ID="ddlpkrvAlign" runat="server">
                                            <asp:ListItem Value="top" />
                                            <asp:ListItem Value="center" />
                                            <asp:ListItem Value="bottom" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblpkrleft" runat="server" ResourceKey="lblpkrleft" />
                                        <asp:TextBox ID="tbxpkrleft" runat="server" />
                                        <asp:TextBox ID="tbxpkrright" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrleft" runat="server" ControlToValidate="tbxpkrleft" />
                                        <asp:RangeValidator ID="rvpkrpkrleft" runat="server" ControlToValidate="tbxpkrleft" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RequiredFieldValidator ID="rfvpkrright" runat="server" ControlToValidate="tbxpkrright" />
                                        <asp:RangeValidator ID="rvpkrpkrright" runat="server" ControlToValidate="tbxpkrright" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrtop" runat="server" ResourceKey="lblpkrtop" />
                                        <asp:TextBox ID="tbxpkrtop" runat="server" />
                                        <asp:TextBox ID="tbxpkrbottom" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrtop" runat="server" ControlToValidate="tbxpkrtop" />
                                        <asp:RangeValidator ID="rvpkrpkrtop" runat="server" ControlToValidate="tbxpkrtop" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RequiredFieldValidator ID="rfvpkrbottom" runat="server" ControlToValidate="tbxpkrbottom" />
                                        <asp:RangeValidator ID="rvpkrpkrbottom" runat="server" ControlToValidate="tbxpkrbottom" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrbackZoom" runat="server" ResourceKey="lblpkrbackZoom" />
                                        <asp:TextBox ID="tbxpkrbackZoom" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrbackZoom" runat="server" ControlToValidate="tbxpkrbackZoom" />
                                        <asp:RangeValidator ID="rvpkrbackZoom" runat="server" ControlToValidate="tbxpkrbackZoom" Type="Double" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblhMargin" runat="server" ResourceKey="lblhMargin" />
                                        <asp:TextBox ID="tbxpkrhMargin" runat="server" />
                                        <asp:TextBox ID="tbxpkrvMargin" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrhMargin" runat="server" ControlToValidate="tbxpkrhMargin" />
                                        <asp:RangeValidator ID="rvpkrhMargin" runat="server" ControlToValidate="tbxpkrhMargin" Type="Double" MinimumValue="-100000" MaximumValue="100000" />
                                        <asp:RequiredFieldValidator ID="rfvpkrvMargin" runat="server" ControlToValidate="tbxpkrvMargin" />
                                        <asp:RangeValidator ID="rvpkrvMargin" runat="server" ControlToValidate="tbxpkrvMargin" Type="Double" MinimumValue="-100000" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrbackOpacity" runat="server" ResourceKey="lblpkrbackOpacity" />
                                        <asp:TextBox ID="tbxpkrbackOpacity" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrbackOpacity" runat="server" ControlToValidate="tbxpkrbackOpacity" />
                                        <asp:RangeValidator ID="rvpkrbackOpacity" runat="server" ControlToValidate="tbxpkrbackOpacity" Type="Double" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrspeed" runat="server" ResourceKey="lblpkrspeed" />
                                        <asp:TextBox ID="tbxpkrspeed" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrspeed" runat="server" ControlToValidate="tbxpkrspeed" />
                                        <asp:RangeValidator ID="rvpkrpkrspeed" runat="server" ControlToValidate="tbxpkrspeed" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrdirectionNav" runat="server" ResourceKey="lblpkrdirectionNav" />
                                        <asp:CheckBox ID="cbpkrdirectionNav" runat="server" />
                                        <dnn:LabelControl ID="lblpkrvbuttonNav" runat="server" ResourceKey="lblpkrvbuttonNav" />
                                        <asp:DropDownList ID="ddlpkrvbuttonNav" runat="server">
                                            <asp:ListItem Value="none" />
                                            <asp:ListItem Value="bullets" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblpkrautoplay" runat="server" ResourceKey="lblpkrautoplay" />
                                        <asp:CheckBox ID="cbpkrautoplay" runat="server" />
                                        <dnn:LabelControl ID="lblpkrautoplayInterval" runat="server" ResourceKey="lblpkrautoplayInterval" />
                                        <asp:TextBox ID="tbxpkrautoplayInterval" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrautoplayInterval" runat="server" ControlToValidate="tbxpkrautoplayInterval" />
                                        <asp:RangeValidator ID="rvpkrpkrautoplayInterval" runat="server" ControlToValidate="tbxpkrautoplayInterval" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrpauseOnHover" runat="server" ResourceKey="lblpkrpauseOnHover" />
                                        <asp:CheckBox ID="cbpkrpauseOnHover" runat="server" />
                                        <dnn:LabelControl ID="lblpkrmouse" runat="server" ResourceKey="lblpkrmouse" />
                                        <asp:CheckBox ID="cbpkrmouse" runat="server" />
                                        <dnn:LabelControl ID="lblpkrshadow" runat="server" ResourceKey="lblpkrshadow" />
                                        <asp:CheckBox ID="cbpkrshadow" runat="server" />
                                        <dnn:LabelControl ID="lblpkrreflection" runat="server" ResourceKey="lblpkrreflection" />
                                        <asp:CheckBox ID="cbpkrreflection" runat="server" />
                                        <dnn:LabelControl ID="lblpkrreflectionHeight" runat="server" ResourceKey="lblpkrreflectionHeight" />
                                        <asp:TextBox ID="tbxpkrreflectionHeight" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrreflectionHeight" runat="server" ControlToValidate="tbxpkrreflectionHeight" />
                                        <asp:RangeValidator ID="rvpkrreflectionHeight" runat="server" ControlToValidate="tbxpkrreflectionHeight" Type="Double" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrreflectionOpacity" runat="server" ResourceKey="lblpkrreflectionOpacity" />
                                        <asp:TextBox ID="tbxpkrreflectionOpacity" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrreflectionOpacity" runat="server" ControlToValidate="tbxpkrreflectionOpacity" />
                                        <asp:RangeValidator ID="rvpkrreflectionOpacity" runat="server" ControlToValidate="tbxpkrreflectionOpacity" Type="Double" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrdescription" runat="server" ResourceKey="lblpkrdescription" />
                                        <asp:CheckBox ID="cbpkrdescription" runat="server" />
                                        <dnn:LabelControl ID="lblpkrTitleLenght" runat="server" ResourceKey="lblpkrTitleLenght" />
                                        <asp:TextBox ID="tbxpkrTitleLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrTitleLenght" runat="server" ControlToValidate="tbxpkrTitleLenght" />
                                        <asp:RangeValidator ID="rvpkrTitleLenght" runat="server" ControlToValidate="tbxpkrTitleLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblpkrDescriptionLenght" runat="server" ResourceKey="lblpkrDescriptionLenght" />
                                        <asp:TextBox ID="tbxpkrDescriptionLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvpkrDescriptionLenght" runat="server" ControlToValidate="tbxpkrDescriptionLenght" />
                                        <asp:RangeValidator ID="rvpkrDescriptionLenght" runat="server" ControlToValidate="tbxpkrDescriptionLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                    </asp:Panel>
                                </asp:Panel>
                                <asp:Panel ID="Panel10125" runat="server">
                                    <asp:Panel ID="pnlNewsTickerRotator" runat="server" Visible="false">
                                        <asp:Label ID="lblNewsTickerOptions" runat="server" />
                                        <dnn:LabelControl ID="lblntStyle" runat="server" ResourceKey="lblntStyle" />
                                        <asp:DropDownList ID="ddlntStyle" runat="server">
                                            <asp:ListItem Value="fade" />
                                            <asp:ListItem Value="slide" />
                                            <asp:ListItem Value="scroll" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblntstylespeed" runat="server" ResourceKey="lblntstylespeed" />
                                        <asp:TextBox ID="tbxntstylespeed" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvntstylespeed" runat="server" ControlToValidate="tbxntstylespeed" />
                                        <asp:RangeValidator ID="rvntstylespeed" runat="server" ControlToValidate="tbxntstylespeed" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblntshowControls" runat="server" ResourceKey="lblntshowControls" />
                                        <asp:CheckBox ID="cbntshowControls" runat="server" />
                                        <dnn:LabelControl ID="lblntautoStart" runat="server" ResourceKey="lblntautoStart" />
                                        <asp:CheckBox ID="cbntautoStart" runat="server" />
                                        <dnn:LabelControl ID="lblntpauseOnHover" runat="server" ResourceKey="lblntpauseOnHover" />
                                        <asp:CheckBox ID="cbntpauseOnHover" runat="server" />
                                        <dnn:LabelControl ID="lblntShowTitleFromrescx" runat="server" ResourceKey="lblntShowTitleFromrescx" />
                                        <asp:CheckBox ID="cbntShowTitleFromrescx" runat="server" />
                                        <dnn:LabelControl ID="lblTickerRedirectOnClickTarget" runat="server" ResourceKey="lblTickerRedirectOnClickTarget" />
                                        <asp:DropDownList ID="ddlTickerRedirectOnClickTarget" runat="server">
                                            <asp:ListItem Value="_self" Text="Same window" />
                                            <asp:ListItem Value="_blank" Text="New window" />
                                        </asp:DropDownList>
                                    </asp:Panel>
                                </asp:Panel>
                                <asp:Panel ID="Panel1033" runat="server">
                                    <asp:Panel ID="pnlSizeShifter" runat="server" Visible="false">
                                        <asp:Label ID="ssRotatorOptions" runat="server" />
                                        <dnn:LabelControl ID="lblssWidthHeight" runat="server" ResourceKey="lblssWidthHeight" />
                                        <asp:TextBox ID="tbxSizeShifterWidth" runat="server" />
                                        <asp:TextBox ID="tbxSizeShifterHeight" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvSizeShifterWidth" runat="server" ControlToValidate="tbxSizeShifterWidth" />
                                        <asp:RangeValidator ID="rvSizeShifterWidth" runat="server" ControlToValidate="tbxSizeShifterWidth" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RequiredFieldValidator ID="rfvSizeShifterHeight" runat="server" ControlToValidate="tbxSizeShifterHeight" />
                                        <asp:RangeValidator ID="rvSizeShifterHeight" runat="server" ControlToValidate="tbxSizeShifterHeight" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblSStransition" runat="server" ResourceKey="lblSStransition" />
                                        <asp:DropDownList ID="ddlSStransition" runat="server">
                                            <asp:ListItem Value="slide" />
                                            <asp:ListItem Value="fade" />
                                        </asp:DropDownList>
                                        <dnn:LabelControl ID="lblSStransitionDuration" runat="server" ResourceKey="lblSStransitionDuration" />
                                        <asp:TextBox ID="tbxSStransitionDuration" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvSStransitionDuration" runat="server" ControlToValidate="tbxSStransitionDuration" />
                                        <asp:RangeValidator ID="rvSStransitionDuration" runat="server" ControlToValidate="tbxSStransitionDuration" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblSSuseThumbs" runat="server" ResourceKey="lblSSuseThumbs" />
                                        <asp:CheckBox ID="cbSSuseThumbs" runat="server" />
                                        <dnn:LabelControl ID="lblSSusePagination" runat="server" ResourceKey="lblSSusePagination" />
                                        <asp:CheckBox ID="cbSSusePagination" runat="server" />
                                        <dnn:LabelControl ID="lblSSthumbMargin" runat="server" ResourceKey="lblSSthumbMargin" />
                                        <asp:TextBox ID="tbxSSthumbMargin" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvSSthumbMargin" runat="server" ControlToValidate="tbxSSthumbMargin" />
                                        <asp:RangeValidator ID="rfSSthumbMargin" runat="server" ControlToValidate="tbxSSthumbMargin" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblSSuseArrows" runat="server" ResourceKey="lblSSuseArrows" />
                                        <asp:CheckBox ID="cbSSuseArrows" runat="server" />
                                        <dnn:LabelControl ID="lblSSautoPlay" runat="server" ResourceKey="lblSSautoPlay" />
                                        <asp:CheckBox ID="cbSSautoPlay" runat="server" />
                                        <dnn:LabelControl ID="lblSSdelay" runat="server" ResourceKey="lblSSdelay" />
                                        <asp:TextBox ID="tbxSSdelay" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvSSdelay" runat="server" ControlToValidate="tbxSSdelay" />
                                        <asp:RangeValidator ID="rvSSdelay" runat="server" ControlToValidate="tbxSSdelay" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblSSkeyNav" runat="server" ResourceKey="lblSSkeyNav" />
                                        <asp:CheckBox ID="cbSSkeyNav" runat="server" />
                                        <dnn:LabelControl ID="lblcontentPosition" runat="server" ResourceKey="lblcontentPosition" />
                                        <asp:DropDownList ID="ddlSScontentPosition" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSScontentPosition_SelectedIndexChanged">
                                            <asp:ListItem Value="bl" />
                                            <asp:ListItem Value="tl" />
                                            <asp:ListItem Value="left" />
                                            <asp:ListItem Value="right" />
                                            <asp:ListItem Value="center_left" />
                                            <asp:ListItem Value="center_right" />
                                        </asp:DropDownList>
                                        <table>
                                            <tr id="rowSScaptionWidth" runat="server">
                                                <td>
                                                    <dnn:LabelControl ID="lblSScaptionWidth" runat="server" ResourceKey="lblSScaptionWidth" />
                                                    <asp:TextBox ID="tbxSScaptionWidth" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvtbxSScaptionWidth" runat="server" ControlToValidate="tbxSScaptionWidth" />
                                                    <asp:RangeValidator ID="rvtbxSScaptionWidth" runat="server" ControlToValidate="tbxSScaptionWidth" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                </td>
                                            </tr>
                                        </table>
                                        <dnn:LabelControl ID="lblSStitleLenght" runat="server" ResourceKey="lblSStitleLenght" />
                                        <asp:TextBox ID="tbxSStitleLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbxSStitleLenght" runat="server" ControlToValidate="tbxSStitleLenght" />
                                        <asp:RangeValidator ID="rvtbxSStitleLenght" runat="server" ControlToValidate="tbxSStitleLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblSSdescriptionLenght" runat="server" ResourceKey="lblSSdescriptionLenght" />
                                        <asp:TextBox ID="tbxSSdescriptionLenght" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvSSdescriptionLenght" runat="server" ControlToValidate="tbxSSdescriptionLenght" />
                                        <asp:RangeValidator ID="rvSSdescriptionLenght" runat="server" ControlToValidate="tbxSSdescriptionLenght" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                    </asp:Panel>
                                </asp:Panel>
                                <asp:Panel ID="Panel10191" runat="server">
                                    <asp:Panel ID="pnlMultiROprions" runat="server" Visible="false">
                                        <table>
                                            <tr id="rowMultiRDimensions" runat="server">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRWidthHeight" runat="server" ResourceKey="lblMultiRWidthHeight" />
                                                    <asp:TextBox ID="tbxMultiRWidth" runat="server" />
                                                    <asp:TextBox ID="tbxMultiRHeight" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvMultiRWidth" runat="server" ControlToValidate="tbxMultiRWidth" />
                                                    <asp:RangeValidator ID="rvMultiRWidth" runat="server" ControlToValidate="tbxMultiRWidth" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                    <asp:RequiredFieldValidator ID="rfvMultiRHeight" runat="server" ControlToValidate="tbxMultiRHeight" />
                                                    <asp:RangeValidator ID="rvMultiRHeight" runat="server" ControlToValidate="tbxMultiRHeight" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRshowtitle" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRShowTitle" runat="server" ResourceKey="lblMultiRShowTitle" />
                                                    <asp:CheckBox ID="cbMultiRShowTitle" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRlimittitle" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRTitleLength" runat="server" ResourceKey="lblMultiRTitleLength" />
                                                    <asp:TextBox ID="tbxMultiRTitleLength" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvMultiRTitleLength" runat="server" ControlToValidate="tbxMultiRTitleLength" />
                                                    <asp:RangeValidator ID="rvMultiRTitleLength" runat="server" ControlToValidate="tbxMultiRTitleLength" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRshowdescription" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRShowDescription" runat="server" ResourceKey="lblMultiRShowDescription" />
                                                    <asp:CheckBox ID="cbMultiRShowDescription" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRlimitdescription" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRDescriptionLength" runat="server" ResourceKey="lblMultiRDescriptionLength" />
                                                    <asp:TextBox ID="tbxMultiRDescriptionLength" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvDescriptionLength" runat="server" ControlToValidate="tbxMultiRDescriptionLength" />
                                                    <asp:RangeValidator ID="rvDescriptionLength" runat="server" ControlToValidate="tbxMultiRDescriptionLength" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRstripdescription" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRStripDescription" runat="server" ResourceKey="lblMultiRStripDescription" />
                                                    <asp:CheckBox ID="cbMultiRStripDescription" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRshowreadmore" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRShowReadMore" runat="server" ResourceKey="lblMultiRShowReadMore" />
                                                    <asp:CheckBox ID="cbMultiRShowReadMore" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRstart" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRStart" runat="server" ResourceKey="lblMultiRStart" />
                                                    <asp:TextBox ID="tbxMultiRStart" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfMultiRStartMultiRStart" runat="server" ControlToValidate="tbxMultiRStart" />
                                                    <asp:CompareValidator ID="rvMultiRStart" runat="server" ControlToValidate="tbxMultiRStart" Operator="DataTypeCheck" Type="Integer" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRspace" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRSpace" runat="server" ResourceKey="lblMultiRSpace" />
                                                    <asp:TextBox ID="tbxMultiRSpace" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvMultiRSpace" runat="server" ControlToValidate="tbxMultiRSpace" />
                                                    <asp:CompareValidator ID="rvMultiRSpace" runat="server" ControlToValidate="tbxMultiRSpace" Operator="DataTypeCheck" Type="Integer" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRgrabcursor" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRGrabCursor" runat="server" ResourceKey="lblMultiRGrabCursor" />
                                                    <asp:CheckBox ID="cbMultiRGrabCursor" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRswipe" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRSwipe" runat="server" ResourceKey="lblMultiRSwipe" />
                                                    <asp:CheckBox ID="cbMultiRSwipe" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRmouseswipe" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRMouse" runat="server" ResourceKey="lblMultiRMouse" />
                                                    <asp:CheckBox ID="cbMultiRMouse" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRwheel" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRWheel" runat="server" ResourceKey="lblMultiRWheel" />
                                                    <asp:CheckBox ID="cbMultiRWheel" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRautoplay" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRAutoplay" runat="server" ResourceKey="lblMultiRAutoplay" />
                                                    <asp:CheckBox ID="cbMultiRAutoplay" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRloop" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRLoop" runat="server" ResourceKey="lblMultiRLoop" />
                                                    <asp:CheckBox ID="cbMultiRLoop" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRshuffle" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRShuffle" runat="server" ResourceKey="lblMultiRShuffle" />
                                                    <asp:CheckBox ID="cbMultiRShuffle" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRpreload" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRPreload" runat="server" ResourceKey="lblMultiRPreload" />
                                                    <asp:TextBox ID="tbxMultiRPreload" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvMultiRPreload" runat="server" ControlToValidate="tbxMultiRPreload" />
                                                    <asp:CompareValidator ID="rvMultiRPreload" runat="server" ControlToValidate="tbxMultiRPreload" Operator="DataTypeCheck" Type="Integer" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRfullwidth" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRFullwidth" runat="server" ResourceKey="lblMultiRFullwidth" />
                                                    <asp:CheckBox ID="cbMultiRFullwidth" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRfullheight" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRFullheight" runat="server" ResourceKey="lblMultiRFullheight" />
                                                    <asp:CheckBox ID="cbMultiRFullheight" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRautofill" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRAutofill" runat="server" ResourceKey="lblMultiRAutofill" />
                                                    <asp:CheckBox ID="cbMultiRAutofill" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRheightlimit" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRHeightLimit" runat="server" ResourceKey="lblMultiRHeightLimit" />
                                                    <asp:CheckBox ID="cbMultiRHeightLimit" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRautoheight" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRAutoHeight" runat="server" ResourceKey="lblMultiRAutoHeight" />
                                                    <asp:CheckBox ID="cbMultiRAutoHeight" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRsmoothheight" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRSmoothHeight" runat="server" ResourceKey="lblMultiRSmoothHeight" />
                                                    <asp:CheckBox ID="cbMultiRSmoothHeight" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRendpause" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiREndPause" runat="server" ResourceKey="lblMultiREndPause" />
                                                    <asp:CheckBox ID="cbMultiREndPause" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRoverpause" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiROverPause" runat="server" ResourceKey="lblMultiROverPause" />
                                                    <asp:CheckBox ID="cbMultiROverPause" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRfillmode" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRFillMode" runat="server" ResourceKey="lblMultiRFillMode" />
                                                    <asp:DropDownList ID="ddlMultiRFillMode" runat="server">
                                                        <asp:ListItem Value="fill" />
                                                        <asp:ListItem Value="fit" />
                                                        <asp:ListItem Value="stretch" />
                                                        <asp:ListItem Value="none" />
                                                    </asp:DropDownList>
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRcentercontrols" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRCenterControls" runat="server" ResourceKey="lblMultiRCenterControls" />
                                                    <asp:CheckBox ID="cbMultiRCenterControls" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRlayersmode" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRLayersMode" runat="server" ResourceKey="lblMultiRLayersMode" />
                                                    <asp:DropDownList ID="ddlMultiRLayersMode" runat="server">
                                                        <asp:ListItem Value="center" />
                                                        <asp:ListItem Value="full" />
                                                    </asp:DropDownList>
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRhidelayers" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRHideLayers" runat="server" ResourceKey="lblMultiRHideLayers" />
                                                    <asp:CheckBox ID="cbMultiRHideLayers" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRborder" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRBorder" runat="server" ResourceKey="lblMultiRBorder" />
                                                    <asp:CheckBox ID="cbMultiRBorder" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRslidelink" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRSlideLink" runat="server" ResourceKey="lblMultiRSlideLink" />
                                                    <asp:CheckBox ID="cbMultiRSlideLink" runat="server" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRspeed" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRSpeed" runat="server" ResourceKey="lblMultiRSpeed" />
                                                    <asp:TextBox ID="tbxMultiRSpeed" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvMultiRSpeed" runat="server" ControlToValidate="tbxMultiRSpeed" />
                                                    <asp:RangeValidator ID="rvMultiRSpeed" runat="server" ControlToValidate="tbxMultiRSpeed" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRdir" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRDir" runat="server" ResourceKey="lblMultiRDir" />
                                                    <asp:RadioButtonList ID="rblMultiRDir" runat="server">
                                                        <asp:ListItem Value="h" Text="Horizontal" />
                                                        <asp:ListItem Value="v" Text="Vertical" />
                                                    </asp:RadioButtonList>
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRview" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRTransitionType" runat="server" ResourceKey="lblMultiRTransitionType" />
                                                    <asp:DropDownList ID="ddlMultiRTransitionTypes" runat="server">
                                                        <asp:ListItem Value="basic" />
                                                        <asp:ListItem Value="fade" />
                                                        <asp:ListItem Value="mask" />
                                                        <asp:ListItem Value="wave" />
                                                        <asp:ListItem Value="flow" />
                                                        <asp:ListItem Value="stack" />
                                                        <asp:ListItem Value="scale" />
                                                        <asp:ListItem Value="focus" />
                                                    </asp:DropDownList>
                                                </td>
                                            </tr>
                                            <tr id="rowMultiRfullscreen" runat="server" visible="false">
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRfullscreen" runat="server" ResourceKey="lblMultiRfullscreen" />
                                                    <asp:CheckBox ID="cbMultiRfullscreen" runat="server" AutoPostBack="true" OnCheckedChanged="cbMultiRfullscreen_CheckedChanged" />
                                                    <div id="rowMultiRfullscreenMargin" runat="server" visible="false">
                                                        <dnn:LabelControl ID="lblMultiRfullscreenMargin" runat="server" ResourceKey="lblMultiRfullscreenMargin" />
                                                        <asp:TextBox ID="MultiRfullscreenMargin" runat="server" />
                                                        <asp:RequiredFieldValidator ID="rfvMultiRfullscreenMargin" runat="server" ControlToValidate="MultiRfullscreenMargin" />
                                                        <asp:RangeValidator ID="rvMultiRfullscreenMargin" runat="server" ControlToValidate="MultiRfullscreenMargin" Type="Integer" MinimumValue="-100000" MaximumValue="100000" />
                                                    </div>
                                                </td>
                                            </tr>
                                        </table>
                                        <table id="rowMultiRVideoParameters" runat="server" visible="false">
                                            <tr>
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRVideoMute" runat="server" ResourceKey="lblMultiRVideoMute" />
                                                    <asp:CheckBox ID="cbMultiRVideoMute" runat="server" />
                                                </td>
                                            </tr>
                                            <tr>
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRVideoLoop" runat="server" ResourceKey="lblMultiRVideoLoop" />
                                                    <asp:CheckBox ID="cbMultiRVideoLoop" runat="server" />
                                                </td>
                                            </tr>
                                            <tr>
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRVideoAutopause" runat="server" ResourceKey="lblMultiRVideoAutopause" />
                                                    <asp:CheckBox ID="cbMultiRVideoAutopause" runat="server" />
                                                </td>
                                            </tr>
                                            <tr>
                                                <td>
                                                    <dnn:LabelControl ID="lblMultiRVideoFillMode" runat="server" ResourceKey="lblMultiRVideoFillMode" />
                                                    <asp:DropDownList ID="ddlMultiRVideoFillMode" runat="server">
                                                        <asp:ListItem Value="fill" />
                                                        <asp:ListItem Value="fit" />
                                                        <asp:ListItem Value="none" />
                                                    </asp:DropDownList>
                                                </td>
                                            </tr>
                                        </table>
                                    </asp:Panel>
                                </asp:Panel>
                                <asp:Panel ID="Panel10246" runat="server">
                                    <asp:Panel ID="pnlCarouselSwiperRotatorSettings" runat="server" Visible="false">
                                        <asp:Label ID="lblCsrOptions" runat="server" />
                                        <dnn:LabelControl ID="lblCsrWidthHeight" runat="server" ResourceKey="lblCsrWidthHeight" />
                                        <asp:TextBox ID="tbxCarouselSwiperRotatorWidth" runat="server" />
                                        <asp:TextBox ID="tbxCarouselSwiperRotatorHeight" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvCarouselSwiperRotatorWidtht" runat="server" ControlToValidate="tbxCarouselSwiperRotatorWidth" />
                                        <asp:RangeValidator ID="rvCarouselSwiperRotatorWidth" runat="server" ControlToValidate="tbxCarouselSwiperRotatorWidth" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <asp:RequiredFieldValidator ID="rfvCarouselSwiperRotatorHeight" runat="server" ControlToValidate="tbxCarouselSwiperRotatorHeight" />
                                        <asp:RangeValidator ID="rvCarouselSwiperRotatorHeight" runat="server" ControlToValidate="tbxCarouselSwiperRotatorHeight" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCsrDisplayTitle" runat="server" ResourceKey="lblCsrDisplayTitle" />
                                        <asp:CheckBox ID="cbCsrDisplayTitle" runat="server" />
                                        <dnn:LabelControl ID="lblCsrItemTitleLimit" runat="server" ResourceKey="lblCsrItemTitleLimit" />
                                        <asp:TextBox ID="tbxCsrItemTitleLimit" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbxCsrItemTitleLimit" runat="server" ControlToValidate="tbxCsrItemTitleLimit" />
                                        <asp:RangeValidator ID="rvtbxCsrItemTitleLimit" runat="server" ControlToValidate="tbxCsrItemTitleLimit" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCsrDisplayDescription" runat="server" ResourceKey="lblCsrDisplayDescription" />
                                        <asp:CheckBox ID="cbCsrDisplayDescription" runat="server" />
                                        <dnn:LabelControl ID="lblCsrItemDescriptionLimit" runat="server" ResourceKey="lblCsrItemDescriptionLimit" />
                                        <asp:TextBox ID="tbxCsrItemDescriptionLimit" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbCsrItemDescriptionLimit" runat="server" ControlToValidate="tbxCsrItemDescriptionLimit" />
                                        <asp:RangeValidator ID="rvtbCsrItemDescriptionLimit" runat="server" ControlToValidate="tbxCsrItemDescriptionLimit" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCsrSlidesPerView" runat="server" ResourceKey="lblCsrSlidesPerView" />
                                        <asp:RadioButtonList ID="rblCsrSlidesPerView" runat="server">
                                            <asp:ListItem Value="0" Text="Auto" Selected="true" />
                                            <asp:ListItem Value="-1" Text="Manual" />
                                        </asp:RadioButtonList>
                                        <asp:TextBox ID="tbxCsrSlidesPerView" runat="server" />
                                        <asp:RequiredFieldValidator ID="frvtvxCsrSlidesPerView" runat="server" ControlToValidate="tbxCsrSlidesPerView" />
                                        <asp:RangeValidator ID="rvtvxCsrSlidesPerView" runat="server" ControlToValidate="tbxCsrSlidesPerView" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCsrAutoplay" runat="server" ResourceKey="lblCsrAutoplay" />
                                        <asp:CheckBox ID="cbCsrAutoplay" runat="server" />
                                        <dnn:LabelControl ID="lblCsrAutoplayDelay" runat="server" ResourceKey="lblCsrAutoplayDelay" />
                                        <asp:TextBox ID="tbxCsrAutoplayDelay" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbxCsrAutoplayDelay" runat="server" ControlToValidate="tbxCsrAutoplayDelay" />
                                        <asp:RangeValidator ID="rvtbxCsrAutoplayDelay" runat="server" ControlToValidate="tbxCsrAutoplayDelay" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCsrTransitionSpeed" runat="server" ResourceKey="lblCsrTransitionSpeed" />
                                        <asp:TextBox ID="tbCsrTransitionSpeed" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbCsrTransitionSpeed" runat="server" ControlToValidate="tbCsrTransitionSpeed" />
                                        <asp:RangeValidator ID="rvtbCsrTransitionSpeed" runat="server" ControlToValidate="tbCsrTransitionSpeed" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblScrSpaceBetweenSlides" runat="server" ResourceKey="lblScrSpaceBetweenSlides" />
                                        <asp:TextBox ID="tbxScrSpaceBetweenSlides" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbxScrSpaceBetweenSlides" runat="server" ControlToValidate="tbxScrSpaceBetweenSlides" />
                                        <asp:RangeValidator ID="rvtbxScrSpaceBetweenSlides" runat="server" ControlToValidate="tbxScrSpaceBetweenSlides" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblScrSlidesPerColumn" runat="server" ResourceKey="lblScrSlidesPerColumn" />
                                        <asp:TextBox ID="tbxScrSlidesPerColumn" runat="server" />
                                        <asp:RequiredFieldValidator ID="rfvtbxSlidesPerColumn" runat="server" ControlToValidate="tbxScrSlidesPerColumn" />
                                        <asp:RangeValidator ID="rvtbxSlidesPerColumn" runat="server" ControlToValidate="tbxScrSlidesPerColumn" Type="Integer" MinimumValue="0" MaximumValue="100000" />
                                        <dnn:LabelControl ID="lblCsrIsPaginationEnabled" runat="server" ResourceKey="lblCsrIsPaginationEnabled" />
                                        <asp:CheckBox ID="cbCsrIsPaginationEnabled" runat="server" />
                                        <dnn:LabelControl ID="lblCsrPaginationType" runat="server" ResourceKey="lblCsrPaginationType" />
                                        <asp:RadioButtonList ID="rblPaginationType" runat="server">
                                            <asp:ListItem Value="0" Text="Bullets" Selected="true" />
                                            <asp:ListItem Value="1" Text="Fraction" />
                                            <asp:ListItem Value="2" Text="Progressbar" />
                                        </asp:RadioButtonList>
                                        <dnn:LabelControl ID="lblCsrIsNavigationEnabled" runat="server" ResourceKey="lblCsrIsNavigationEnabled" />
                                        <asp:CheckBox ID="cbCsrIsNavigationEnabled" runat="server" />
                                    </asp:Panel>
                                </asp:Panel>
                            </asp:Panel>
                            <asp:Panel ID="pnlBottomButtons" runat="server">
                                <asp:LinkButton ID="lbSaveSettings" runat="server" Text="Save" OnClick="lbSaveSettings_Click" />
                                <asp:LinkButton ID="lbSaveAndClose" runat="server" Text="Save and close" OnClick="lbSaveAndClose_Click" />
                                <asp:HyperLink ID="lbBottomClose" runat="server" Text="Close" />
                                <asp:Label ID="lblSaveSettingsErr" runat="server" Visible="false" />
                            </asp:Panel>
                        </asp:Panel>
                        <asp:Panel ID="pnlExportXMLFuter" runat="server">
                            <dnn:LabelControl ID="lblExport" runat="server" ResourceKey="lblExport" />
                            <asp:CheckBox ID="cbExportSettings" runat="server" AutoPostBack="true" OnCheckedChanged="cbExportSettings_CheckedChanged" />
                            <asp:Panel ID="pnlExportSettings" runat="server">
                                <dnn:LabelControl ID="lblExportSettingsName" runat="server" ResourceKey="lblExportSettingsName" />
                                <asp:TextBox ID="tbxExportSettingsName" runat="server" />
                                <asp:RequiredFieldValidator ID="rfvExportSettingsName" runat="server" ControlToValidate="tbxExportSettingsName" ValidationGroup="ExportSettings" />
                                <asp:LinkButton ID="btnExportSettingsSave" runat="server" Text="Save settings" OnClick="btnExportSettingsSave_Click" ValidationGroup="ExportSettings" />
                            </asp:Panel>
                            <asp:Label ID="lblImportExportInfo" runat="server" Visible="false" />
                            <asp:Button ID="btnExportSettings" runat="server" Text="Export" OnClick="ExportSettingsToXmlFile" />
                        </asp:Panel>
                    </asp:Panel>
                </ContentTemplate>
                <Triggers>
                    <asp:PostBackTrigger ControlID="btnExportSettings" />
                </Triggers>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <script type="text/javascript"><%= PortalSharingJS %></script>
</asp:Panel>
