/*
 * Builds the category editor's tree as server controls added to phTreeView, mixing raw list-markup
 * literals with a label or link and a drop-down list for each category. RenderCategoryTree starts
 * from the given category and walks allCategories by ParentCategoryID. It recurses into children
 * that have children of their own and calls the text, link and drop-down helpers for each node.
 * Every node's drop-down is bound to the same categoriesList, and control IDs combine Prefix,
 * instanceId and CategoryID so each control is tied to its category. A serializable
 * PermissionsSource enum is also declared on the page class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DotNetNuke.Common;

using DotNetNuke.Entities.Modules;
using DotNetNuke.Services;
using DotNetNuke.Common.Utilities;
using System.Web.Security;

using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;
using EvriRen.Modules.LanraVexRotator.NewsModule;
using DotNetNuke.Entities.Users;
using System.Web.Services;
using EvriRen.Modules.LanraVexList.LibraryLanraVexListSettingDataContext;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        #region categories
        public sealed partial class CategoryTreeView
        {
            #region Private functions
            private void renderCategoryText(CategoryShort category)
            {
                // Shows the name as plain text when links are not wanted; the "lb_" part keeps
                // this ID apart from the drop-down's ID for the same category.
                Label lb = new Label();
                lb.ID = this.Prefix + "lb_" + this.instanceId + "_" + category.CategoryID;
                // Encoding makes characters such as < or & in a category name display literally
                // instead of being parsed as markup.
                lb.Text = HttpUtility.HtmlEncode(category.CategoryName);
                phTreeView.Controls.Add(lb);
            }

            private void RenderCategoryDropDown(CategoryShort category, List<ListItem> categoriesList)
            {
                // Each call creates a new list bound to the shared items, so every category posts
                // its own value while all of them offer the same choices.
                DropDownList  ddl = new DropDownList();
                ddl.DataSource = categoriesList;
                ddl.DataTextField = "Text";
                ddl.DataValueField = "Value";
                ddl.DataBind();
                // The ID is the one SaveCategoryLink and SelectCategories look up, so a posted
                // value can be traced back to its category. Setting it after DataBind is fine
                // because the bound items do not depend on the ID.
                ddl.ID = this.Prefix + "_ddlSelectNewsLinkOpen" + this.instanceId + "_" + category.CategoryID;

                // The list sits in its own li, a sibling of the li holding the category name,
                // inside the ul the caller opened.
                phTreeView.Controls.Add(new LiteralControl("<li>"));
                phTreeView.Controls.Add(ddl); 
                phTreeView.Controls.Add(new LiteralControl("</li>"));
               
            }

            private void RenderCategoryTree(List<CategoryShort> allCategories, CategoryShort category, List<ListItem> categoriesList, bool addLink)
            {
                // Children are found by scanning the whole list for a matching ParentCategoryID,
                // so each node costs a pass over allCategories. Example: A at Level 0 with one
                // leaf child B emits ul level_0, string 45084, li A /li, li list /li, string 45328
                // and an inner ul. B's own ul level_1 … /ul comes next, then the inner /ul, and
                // the method's final /ul closes A's.
                if (allCategories.Where(a => a.ParentCategoryID == category.CategoryID).Any())
                {//classic tree view :)
                    phTreeView.Controls.Add(new LiteralControl("<ul class=\"level_" + category.Level + "\">"));
                    phTreeView.Controls.Add(new LiteralControl(StringResources.LocalizedStrings.GetString(45084)));
                    phTreeView.Controls.Add(new LiteralControl("<li>"));


                    if (addLink)
                        renderCategoryLink(category);
                    else
                        renderCategoryText(category);
                            
                  
                    phTreeView.Controls.Add(new LiteralControl("</li>"));
                    RenderCategoryDropDown(category, categoriesList);
                    phTreeView.Controls.Add(new LiteralControl(StringResources.LocalizedStrings.GetString(45328)));
                    // This inner ul holds each child's own ul and is closed after the loop, before
                    // the final tag closes the outer one.
                    phTreeView.Controls.Add(new LiteralControl("<ul>"));

                    foreach (CategoryShort childeCategory in allCategories.Where(a => a.ParentCategoryID == category.CategoryID))
                    {
                        // Children with descendants recurse. Leaves are written inline with the
                        // same markup the no-children branch produces, so both paths give
                        // identical output for a leaf.
                        if(allCategories.Where(a=>a.ParentCategoryID == childeCategory.CategoryID).Any())
                        {
                            this.RenderCategoryTree(allCategories, childeCategory, categoriesList, addLink);
                        }
                        else
                        {
                            phTreeView.Controls.Add(new LiteralControl("<ul class=\"level_" + childeCategory.Level + "\">"));
                            phTreeView.Controls.Add(new LiteralControl("<li>"));
                            if (addLink)
                                renderCategoryLink(childeCategory);
                            else
                                renderCategoryText(childeCategory);

                            phTreeView.Controls.Add(new LiteralControl("</li>"));
                            RenderCategoryDropDown(childeCategory, categoriesList);
                            phTreeView.Controls.Add(new LiteralControl(StringResources.LocalizedStrings.GetString(45328)));
                            phTreeView.Controls.Add(new LiteralControl("</ul>"));
                        }


                    }
                    phTreeView.Controls.Add(new LiteralControl("</ul>"));
                }
                else
                {
                    // A category without children gets a single ul, whose closing tag is the one
                    // added after the if/else and shared with the other branch.
                    phTreeView.Controls.Add(new LiteralControl("<ul class=\"level_" + category.Level + "\">"));
                    phTreeView.Controls.Add(new LiteralControl("<li>"));
                    
                    if(addLink)
                        renderCategoryLink(category);
                    else
                        renderCategoryText(category);
                    
                    phTreeView.Controls.Add(new LiteralControl("</li>"));
                    RenderCategoryDropDown(category, categoriesList);
                    phTreeView.Controls.Add(new LiteralControl(StringResources.LocalizedStrings.GetString(45328)));
                }
                phTreeView.Controls.Add(new LiteralControl("</ul>"));
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// Enum PermissionsSource
        /// </summary>
        [Serializable]
        enum PermissionsSource
        {
            /// <summary>
            /// Members take the implicit values 0, 1 and 2 in declaration order, so inserting or
            /// reordering members changes what an already serialized number maps to.
            /// </summary>
            None,
            Portal,
            ModuleID
        }
    }
}
