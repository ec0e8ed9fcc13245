namespace EvriRen.Modules.LanraVexRotator.Administration
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using DotNetNuke.Common;
    using DotNetNuke.Common.Utilities;
    using DotNetNuke.Entities.Users;
    using DotNetNuke.Entities.Personalization;
    using DotNetNuke.Services.Localization;
    using Library;
    using EvriRen.Modules.LanraVexRotator.Library.Functions;
    using EvriRen.Modules.LanraVexRotator.NewsModule;
    using EvriRen.Modules.LanraVexRotator.CustomControls;
    using EvriRen.Modules.LanraVexRotator.Administration.Components;
    using EvriRen.Modules.LanraVexRotator.Entities;
    using EvriRen.Modules.LanraVexRotator.Gallery;


    public partial class EditLanraVexRotator : RotatorBase
    {
        private void SelectAuthorUsersChecked(TreeNode objTn, string txtIdValues)
        {
            // Nodes in the author tree only toggle their check box; turning off select keeps a
            // click from posting back as a selection.
            objTn.SelectAction = TreeNodeSelectAction.None;
            //IF THE STRING OF TREEVIEW in DB contains the this node then it means it is one of the selected nodes
            if (txtIdValues.Contains(RotatorFunctionController.AliasSeperator + objTn.Value + RotatorFunctionController.AliasSeperator))
            {
                objTn.Checked = true; //Now Check it as well

                //HERE EXPANDS PARENTS
                if (objTn.Parent != null)
                {
                    // Only the direct parent is expanded, so a checked node nested two levels down
                    // stays hidden unless its grandparent is expanded by another checked node.
                    objTn.Parent.Expand();
                    objTn.Parent.Expanded = true;
                }
            }

            //RECURSIVE HERE TO DRILL ALL THE NODES IN TREEVIEW AGAIN :-)
            foreach (TreeNode subTn in objTn.ChildNodes)
                SelectAuthorUsersChecked(subTn, txtIdValues);
        }


        private void SelectChecked(TreeNode objTn, string txtIdValues)
        {
            //IF THE STRING OF TREEVIEW in DB contains the this node then it means it is one of the selected nodes
            if (txtIdValues.Contains(RotatorFunctionController.AliasSeperator + objTn.Value + RotatorFunctionController.AliasSeperator))
            {
                objTn.Checked = true; //Now Check it as well
                objTn.Expand();
            }

            //RECURSIVE HERE TO DRILL ALL THE NODES IN TREEVIEW AGAIN :-)
            foreach (TreeNode subTn in objTn.ChildNodes)
                SelectChecked(subTn, txtIdValues);
        }


        private void BindAuthorAndGroupTree()
        {
            DataSet ds = RotatorNewsDB.GetModuleAuthorItems(this.ModuleId);

            // Starting with a separator and adding one after every id gives each id a separator on
            // both sides, for example ids 4 and 7 give ";0,4;0,7;" (author nodes are "0,<id>");
            // with no rows the string is a lone separator and no node is checked.
            string authIdsInDB = RotatorFunctionController.AliasSeperator;
            foreach (DataRow dr in ds.Tables[0].Rows)
                authIdsInDB += "0," + dr["UserID"].ToString() + RotatorFunctionController.AliasSeperator;


            //LOOP NODES IN TREEVIEW AND UPDATE THE TREEVIEW
            foreach (TreeNode objTn in this.tvAuthorAndGroupSelection.Nodes)
                SelectAuthorUsersChecked(objTn, authIdsInDB);

            DataSet ds2 = RotatorNewsDB.GetModuleGroupItems(this.ModuleId);

            string authGroupIdsInDB = RotatorFunctionController.AliasSeperator;
            foreach (DataRow dr in ds2.Tables[0].Rows)
                authGroupIdsInDB += dr["RoleID"].ToString() + RotatorFunctionController.AliasSeperator;


            //LOOP NODES IN TREEVIEW AND UPDATE THE TREEVIEW
            foreach (TreeNode objTn in this.tvAuthorAndGroupSelection.Nodes)
                SelectChecked(objTn, authGroupIdsInDB);

            // Both data sets are read fully before disposal, so disposing them at the end does not
            // affect the tree.
            ds.Dispose();
            ds2.Dispose();
        }

        private void SaveSelectedAuthorsAndGroups(TreeNode objTnChk)
        {
            //IF CURRECT NODE VALUE IS USER SAVE IN USERID ELSE SAVE IN ROLEID
            if (objTnChk.Checked)
            {
                //USERS HAVE ID MUST CONVERT TO INT
                //SO HERE CHECK FOR ROLES AS THEY STARTS WITH ROLEHASND
                //ROLES WILL HAVE SAME ID WITH USER
                // Author nodes are "0,<id>" (InitGroupAndAuthors); every other node is a group.
                if (!objTnChk.Value.StartsWith("0,"))
                    RotatorNewsDB.InsertModuleGroupItem(ModuleId, Convert.ToInt32(objTnChk.Value.Replace(RotatorFunctionController.AliasSeperator + "GID" + RotatorFunctionController.AliasSeperator, "")));
                else //IDS ARE USER IDS
                    RotatorNewsDB.InsertModuleAuthorUserItem(ModuleId, Convert.ToInt32(objTnChk.Value.Substring(2)));
            }

            //RECURSIVE HERE TO DRILL ALL THE NODES IN TREEVIEW AGAIN :-)
            foreach (TreeNode childTn in objTnChk.ChildNodes)
                SaveSelectedAuthorsAndGroups(childTn);
        }

        /// <summary>
        /// When the same list stays selected, the loaded rotator module is passed too, so the
        /// existing content is kept and refreshed; otherwise content is built from the saved
        /// settings alone.
        /// </summary>
        private void CreateListContent(bool isSameSelection)
        {
            if (isSameSelection)
                RotatorContentController.CreateModuleContentByListID(base.PortalSettings, RotatorModuleController.GetRotatorModuleSettings(base.ModuleId), this.rotatorModule);
            else
                RotatorContentController.CreateModuleContentByListID(base.PortalSettings, RotatorModuleController.GetRotatorModuleSettings(base.ModuleId));
        }

        private void CreateGalleryContent(bool isSameSelection)
        {
            if (isSameSelection)
                GalleryContentController.CheckGalleryComparer(
                    base.PortalSettings,
                    RotatorModuleController.GetRotatorModuleSettings(base.ModuleId),
                    this.rotatorModule,
                    Convert.ToInt32(ddlGalleryGalleriesSelect.SelectedValue)
                    );
            else
            {
                // The selected gallery and the number typed in the rotate box must both parse as
                // integers or this throws before any content is created.
                var gClist = GalleryContentDB.InsertToRotatorGalleryBridgeAndGetContent(
                    base.ModuleId,
                    Convert.ToInt32(this.ddlGalleryGalleriesSelect.SelectedValue),
                    3,
                    Convert.ToInt32(this.tbxRotatorNumToRotate.Text)
                    );

                GalleryContentController.CreateRotatorGalleryContent(
                    base.PortalSettings,
                    RotatorModuleController.GetRotatorModuleSettings(base.ModuleId),
                    gClist
                    );
            }
        }

        private void DeleteSourceContent(RotatorSourceType type, int? modListId)
        {
            if (type == RotatorSourceType.List) 
            {
                // A list source with no list id has nothing to delete, and this return also skips
                // the storage folder clean-up below.
                if (!modListId.HasValue) { return; }

                RotatorContentController.DelPreviouslySelectedContentByListID(
                    base.PortalSettings,
                    base.ModuleId,
                    modListId.Value
                    );
            }
            else if (type == RotatorSourceType.RSS) 
            {
                RotatorNewsController.DelPreviouslySelectedContent(
                    base.PortalSettings,
                    base.ModuleId
                    );
            }
            else if (type == RotatorSourceType.GRoupGallery || type == RotatorSourceType.SimpleGallery) 
            {
                var gCList = GalleryContentDB.GetCreatedGalleryContent(base.ModuleId);

                GalleryContentController.DeleteRotatorGalleryContent(
                    base.PortalSettings,
                    RotatorModuleController.GetRotatorModuleSettings(base.ModuleId),
                    gCList,
                    false
                    );
            }

            //CHECK AND REMOVE WRAPPER
            var gDir = new DirectoryInfo(this.Server.MapPath(base.PortalSettings.HomeDirectory + "/LanraVexRotatorData/" + base.ModuleId + "/"));
            // The module's storage folder is deleted and then created again empty so new content
            // can be written; failures in either step are ignored, so save carries on with
            // whatever the folder holds.
            if (gDir.Exists) 
            {
                try 
                {
                    gDir.Delete(true);
                }
                catch
                {
                }

                try
                {
                    // DirectoryInfo caches its state, so it is refreshed before Exists is read.
                    gDir.Refresh();
                    if (!gDir.Exists)
                        gDir.Create(); //recreate it for recreating content
                }
                catch { }
            }
        }

        #region EVENTS

        // SAVE SETTINGS
        protected void lbSaveSettings_Click(object sender, EventArgs e)
        {
            SaveSettingsAndReload();
        }

        // SAVE & CLOSE
        protected void lbSaveAndClose_Click(object sender, EventArgs e)
        {
            if (SaveSettingsAndReload())
                this.Redirect(Globals.NavigateURL(this.TabId, "", this.closeUrlParameter));
        }

        private bool SaveSettingsAndReload() 
        {
            // SaveSettings reports whether the save succeeded; when it returns false nothing else
            // happens and the caller does not redirect.
            if (SaveSettings())
            {
                // View type "1" also needs the rotator XML exported; a failed export shows the
                // error and returns false, so Save & Close stays on the page.
                if (this.rblSelectViewType.SelectedValue == "1" && !this.ExportRotatorXml())
                {
                    lblSaveSettingsErr.Visible = true;
                    lblSaveSettingsErr.CssClass = "NormalRed";
                    // The message is appended, keeping any error text that SaveSettings already
                    // put in the label.
                    lblSaveSettingsErr.Text += Localization.GetString("lblSaveSettingsErrAG", this.LocalResourceFile);
                    
                    return false;
                }

                // Settings are loaded again for the chosen view type so the form shows what was
                // saved.
                this.LoadRotatorSettings((RotatorType)Convert.ToInt16(this.rblSelectViewType.SelectedValue));
                return true;
            }

            return false;
        }

        protected void ddlSelectCategoryRS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "0" (the binder's "select" entry), "-1" and "-10" are placeholder choices rather
            // than real categories, so they reset the list drop-down instead of loading lists.
            if (this.ddlSelectCategoryRS.SelectedValue != "0" && this.ddlSelectCategoryRS.SelectedValue != "-1" && this.ddlSelectCategoryRS.SelectedValue != "-10")
            {
                var authCatLists = HTMLRotatorData.GetAllLocListsInCategory(Convert.ToInt32(ddlSelectCategoryRS.SelectedValue), this.LocaleCode);
                if (authCatLists.Tables[0].Rows.Count > 0)
                {
                    this.ddlSelectListRS.Items.Clear();

                    var listId = "";
                    var listName = "";
                    foreach (DataRow dRow in authCatLists.Tables[0].Rows)
                    {
                        listId = dRow["ListID"].ToString();
                        listName = dRow["ListName"].ToString();

                        // Lists without images are still added so they can be picked, but the info
                        // label warns that they will have nothing to rotate until an image is set.
                        if (Convert.ToInt32(dRow["IncludeImage"].ToString()) != 0)
                        {
                            this.ddlSelectListRS.Items.Add(new ListItem(listName, listId));
                        }
                        else //imageless list selection
                        {
                            this.ddlSelectListRS.Items.Add(new ListItem(listName, listId));

                            var loc = Localization.GetString("lblImageLessListSelected", this.LocalResourceFile);
                            if (string.IsNullOrEmpty(loc))
                                loc = string.Format("* Imageless list selected, it is selectable but you will get nothing there to rotate until include image set in list management.", listName);
                            else
                                loc = string.Format(loc, listName);

                            this.lblCategoryListSelectInfo.Visible = true;
                            // With several imageless lists the label keeps only the last list's
                            // message.
                            this.lblCategoryListSelectInfo.Text = loc;
                        }
                    }

                    this.ddlSelectListRS.DataBind();
                    this.ddlSelectListRS.Enabled = true;

                    this.pnlRotatorSettings.Visible = true;

                    this.pnlGlobalRotatorSettings.Visible = true;
                    this.pnlRotatorParametersContainer.Visible = true;

                    // HERE LETS INITIAL THE VIEW SETTING
                    this.rblSelectViewType_SelectedIndexChanged(sender, e);
                }
                else
                {
                    this.ddlSelectListRS.DataSource = null;
                    this.ddlSelectListRS.Items.Clear();
                    this.ddlSelectListRS.Items.Insert(0, new ListItem("No items", "-1"));
                    this.ddlSelectListRS.DataBind();
                    this.ddlSelectListRS.Enabled = false;

                    this.pnlRotatorSettings.Visible = false;

                    this.lblCategoryListSelectInfo.Visible = true;
                    this.lblCategoryListSelectInfo.Text = Localization.GetString("lblNoItemsSelectAnotherCat", this.LocalResourceFile);
                }
            }
            else 
            {
                this.ddlSelectListRS.DataSource = null;
                this.ddlSelectListRS.Items.Clear();
                this.ddlSelectListRS.Items.Insert(0, new ListItem("Select", "-1"));
                this.ddlSelectListRS.DataBind();
                this.ddlSelectListRS.Enabled = false;

                this.pnlRotatorSettings.Visible = false;

                this.lblCategoryListSelectInfo.Visible = true;
                this.lblCategoryListSelectInfo.Text = Localization.GetString("lblSelectCatFirst", this.LocalResourceFile);
            }
        }
        #endregion
    }
}
