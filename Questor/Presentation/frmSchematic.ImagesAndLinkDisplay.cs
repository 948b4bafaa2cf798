/*
 * Picks the schematic image for each field-development component and keeps schematic nodes and
 * link connections in step with the model. Image keys are built from the component type, its
 * specific subtype or its enabled functions. A "_GHOSTED" suffix is added where ghosting applies,
 * and the key is looked up in _ImageInfoList. When a component changes, its node is rebuilt with
 * the new image, its info box state is carried over, and its links are refreshed. A link refresh
 * redraws one custom arrow per pipeline or power cable carried by the link, coloured and labelled
 * by flow type and ghosting, and sets a length label.
 */
namespace RalnoTo.Questor.Presentation
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Core;
    using Core.Application;
    using CoreUI;
    using Domain.Component;
    using Domain.Project;
    using Offshore;
    using Domain;
    using static RalnoTo.Questor.Lng.MarineInfrastructure;
    using LngRegasOnshore = RalnoTo.Questor.Domain.Component.LngRegasOnshore;
    using LngLiquefactionOnshore = RalnoTo.Questor.Domain.Component.LngLiquefactionOnshore;

    internal partial class frmSchematic : QuestorForm
    {
        #region Image Handling

        /// <summary>
        /// Chooses a key per component type: either a fixed key, a key taken from the subtype, or a
        /// key composed from the instance's functions. Ghosting is then applied from the
        /// component's own IsGhosted flag. Every key this can produce, ghosted forms included, has
        /// to exist in _ImageInfoList.
        /// </summary>
        internal ImageInfo GetImageInfo(QFieldDevComponent qfdc)
        {
            string id = "";
            switch (qfdc.ComponentType)
            {
                // STRUCTURE
                case ComponentType.TOPSIDES:
                    // The key depends on which superstructure functions the topside has, so two
                    // topsides can get different images.
                    id = this.GetImageInfoId(qfdc as Topside);
                    break;
                case ComponentType.JACKET:
                    id = GetImageInfoIdFromSpecificType(((QFieldDevComponent)qfdc).SpecificType);
                    break;
                case ComponentType.DRILLING:
                    id = "DRILLING_OFFSHORE";
                    break;
                case ComponentType.SUBSEA:
                    id = "SUBSEA";
                    break;
                case ComponentType.GBS:
                    id = GetImageInfoIdFromSpecificType(qfdc.SpecificType);
                    break;
                case ComponentType.TANKER:
                    id = GetImageInfoIdFromSpecificType(qfdc.SpecificType);
                    break;
                case ComponentType.CYLINDRICALHULL:
                    id = "CYLINDRICAL_HULL";
                    break;
                case ComponentType.SPARBUOY:
                    id = GetImageInfoIdFromSpecificType(qfdc.SpecificType);
                    break;
                case ComponentType.SEMISUB:
                    id = "SEMISUB";
                    break;
                case ComponentType.TLP:
                    id = GetImageInfoIdFromSpecificType(qfdc.SpecificType);
                    break;
                case ComponentType.BARGE:
                    id = "BARGE";
                    break;
                case ComponentType.OFFSHORELOADING:
                    id = GetImageInfoIdFromSpecificType(qfdc.SpecificType);
                    break;
                case ComponentType.SOURCE:
                    id = "SINK_OFFSHORE";
                    break;
                case ComponentType.SINK:
                    id = "SOURCE_OFFSHORE";
                    break;
                case ComponentType.USERDEFINED:
                    id = "USERDEFINED_OFFSHORE";
                    break;
                case ComponentType.BRIDGELINK:
                    // The cast requires bridge-link components to implement IUiAlternativeImage.
                    // The image name comes from the component itself rather than from a table in
                    // this method.
                    IUiAlternativeImage cp = (IUiAlternativeImage)qfdc;
                    if (cp.IsAlternative)
                    {
                        string alt = cp.ImageNameAlternative;
                        id = alt;
                    }
                    else
                    {
                        string reg = cp.ImageNameRegular;
                        id = reg;
                    }
                    break;
                case ComponentType.WINDFARMOFFSHORE:
                    id = "WIND_FARM_OFFSHORE";
                    break;
                case ComponentType.ONSHOREDRILL:
                    id = "DRILLING_ONSHORE";
                    break;
                case ComponentType.ONSHOREINFRA:
                    id = "INFRASTRUCTURE";
                    break;
                case ComponentType.ONSHOREPRODFAC:
                    // Composed from the manifold, compression and production flags, for example
                    // "PF-MC".
                    id = GetImageInfoId(qfdc as ProductionFacility);
                    break;
                case ComponentType.ONSHORETERMFAC:
                    id = GetImageInfoIdFromSpecificType(qfdc.SpecificType);
                    break;
                case ComponentType.ONSHOREUSER:
                    id = "USERDEFINED_ONSHORE";
                    break;
                case ComponentType.ONSHOREWELL:
                    id = "WELLGROUP";
                    break;
                case ComponentType.ONSHORESOURCE:
                    id = "SOURCE_ONSHORE";
                    break;
                case ComponentType.ONSHORESINK:
                    id = "SINK_ONSHORE";
                    break;
                case ComponentType.LANDFALL:
                    id = "LANDFALL";
                    break;

                // LNG
                case ComponentType.LNGREGASONSHORE:
                    // Composed from the processing flag and the berth type of the marine
                    // infrastructure.
                    id = this.GetImageInfoId(qfdc as Domain.Component.LngRegasOnshore);
                    break;

                case ComponentType.LNGLIQONSHORE:
                    id = this.GetImageInfoId(qfdc as Domain.Component.LngLiquefactionOnshore);
                    break;

                // REMARK if not known, then this one should be returned
                default:
                    // Unknown component types fall back to the four-legged jacket image rather
                    // than leaving the key empty.
                    id = "JK_4LEG";
                    break;
            }

            // Applied after the switch, so every branch, the default included, can get a ghosted
            // variant.
            id = ModifyImageInfoIdForGhosting(id, qfdc.IsGhosted);
            return this._ImageInfoList[id];
        }

        /// <summary>
        /// Maps a substructure, loading, terminal or LNG subtype to its image key. Subtypes not
        /// listed here get "JK_4LEG". No ghosting is applied at this level.
        /// </summary>
        private string GetImageInfoIdFromSpecificType(SpecificType type)
        {
            string id = "";
            switch (type)
            {
                // SUBSTRUCTURE
                case SpecificType.ThreeLeggedJacket:
                    id = "JK_3LEG";
                    break;
                case SpecificType.FourLeggedJacket:
                    id = "JK_4LEG";
                    break;
                case SpecificType.SixLeggedJacket:
                    id = "JK_6LEG";
                    break;
                case SpecificType.EightLeggedJacket:
                    id = "JK_8LEG";
                    break;
                case SpecificType.BracedMonotower:
                   // note that no distinction exists any longer between braced and unbraced mono tower
                    id = "JK_BRACED_MONOTOWER";
                    break;
                case SpecificType.LightWeightJacket:
                    id = "JK_LIGHTWEIGHT";
                    break;
                case SpecificType.GuyedCaisson:
                    id = "JK_GUYED_CAISSON";
                    break;
                case SpecificType.GBSMono:
                    id = "GBSMONO";
                    break;
                case SpecificType.GBSConv:
                    id = "GBSCONV";
                    break;
                case SpecificType.CaissonSpar:
                    id = "CAISSONSPAR";
                    break;
                case SpecificType.CellSpar:
                    id = "CELLSPAR";
                    break;
                case SpecificType.TrussSpar:
                    id = "TRUSSSPAR";
                    break;
                case SpecificType.Barge:
                    id = "BARGE";
                    break;
                case SpecificType.TLP:
                    id = "TLP";
                    break;
                case SpecificType.MiniTLP:
                    id = "MINITLP";
                    break;
                case SpecificType.SALM:
                    id = "SALM";
                    break;
                case SpecificType.CALM:
                    id = "CALM";
                    break;
                case SpecificType.SALMWithTanker:
                    id = "SALMTANK";
                    break;
                case SpecificType.CALMWithTanker:
                    id = "CALMTANK";
                    break;
                case SpecificType.FLP:
                    id = "FLP";
                    break;
                case SpecificType.SemiSub:
                    id = "SEMISUB";
                    break;
                case SpecificType.TankerInt:
                    id = "TANKERINT";
                    break;
                case SpecificType.TankerExt:
                    id = "TANKEREXT";
                    break;

                // LANDFALL
                case SpecificType.TerminalInland:
                    id = "INLAND_TERMINAL";
                    break;
                case SpecificType.TerminalCoastal:
                    id = "COASTAL_TERMINAL";
                    break;

                // LNG
                case SpecificType.LngRegasOffshore:
                    id = "LNG_REGASIFICATION_OFFSHORE";
                    break;
                case SpecificType.LngRegasOnshore:
                    // A fixed key equal to the key that GetImageInfoId(LngRegasOnshore) builds for
                    // processing with berth type 36000.
                    id = "LNGRTF_PJ";
                    break;

                case SpecificType.LngLiqOffshore:
                    id = "LNG_LIQUEFACTION_OFFSHORE";
                    break;

                case SpecificType.LngLiqOnshore:
                    id = "LNG_LIQUEFACTION_ONSHORE";
                    break;

                // REMARK if not known, then this one should be returned
                default:
                    id = "JK_4LEG";
                    break;
            }
            return id;
        }

        /// <summary>
        /// Returns the plain image for a subtype with no ghosted variant, unlike
        /// GetImageInfo(QFieldDevComponent).
        /// </summary>
        private ImageInfo GetImageInfo(SpecificType type)
        {
            string id = GetImageInfoIdFromSpecificType(type);
            return this._ImageInfoList[id];
        }

        /// <summary>
        /// Gives one fixed representative key per component type when no instance is at hand. Where
        /// the instance-based lookup composes a key, a full variant is used here instead:
        /// "TX_CDPQW" for topsides, "PF-MCP" for production facilities.
        /// </summary>
        private string GetImageInfoIdFromComponentType(ComponentType type)
        {
            string id = "";
            switch (type)
            {
                // STRUCTURE
                case ComponentType.TOPSIDES:
                    id = "TX_CDPQW";
                    break;
                case ComponentType.JACKET:
                    id = "JK_4LEG";
                    break;
                case ComponentType.SUBSEA :
                    id = "SUBSEA";
                    break;
                case ComponentType.GBS:
                    id = "GBSMONO";
                    break;
                case ComponentType.TANKER:
                    id = "TANKERINT";
                    break;
                case ComponentType.CYLINDRICALHULL:
                    id = "CYLINDRICAL_HULL";
                    break;
                case ComponentType.SPARBUOY:
                    id = "CAISSONSPAR";
                    break;
                case ComponentType.SEMISUB:
                    id = "SEMISUB";
                    break;
                case ComponentType.TLP:
                    id = "TLP";
                    break;
                case ComponentType.BARGE:
                    id = "BARGE";
                    break;
                case ComponentType.DRILLING:
                    id = "DRILLING_OFFSHORE";
                    break;
                case ComponentType.OFFSHORELOADING:
                    id = "SALM";
                    break;
                case ComponentType.SOURCE:
                    id = "SINK_OFFSHORE";
                    break;
                case ComponentType.SINK:
                    id = "SOURCE_OFFSHORE";
                    break;
                case ComponentType.USERDEFINED:
                    id = "USERDEFINED_OFFSHORE";
                    break;
                case ComponentType.BRIDGELINK:
                    id = "BRIDGE_LINK";
                    break;
                case ComponentType.WINDFARMOFFSHORE:
                    id = "WIND_FARM_OFFSHORE";
                    break;
                case ComponentType.ONSHOREDRILL:
                    id = "DRILLING_ONSHORE";
                    break;
                case ComponentType.ONSHOREINFRA:
                    id = "INFRASTRUCTURE";
                    break;
                case ComponentType.ONSHOREPRODFAC:
                    id = "PF-MCP";
                    break;
                case ComponentType.ONSHORETERMFAC:
                    id = "INLAND_TERMINAL";
                    break;
                case ComponentType.ONSHOREUSER:
                    id = "USERDEFINED_ONSHORE";
                    break;
                case ComponentType.ONSHOREWELL:
                    id = "WELLGROUP";
                    break;
                case ComponentType.ONSHORESOURCE:
                    id = "SOURCE_ONSHORE";
                    break;
                case ComponentType.ONSHORESINK:
                    id = "SINK_ONSHORE";
                    break;
                case ComponentType.LANDFALL:
                    id = "LANDFALL";
                    break;

                // LNG
                case ComponentType.LNGREGASONSHORE:
                    id = "LNGRTF_PJ";
                    break;
                case ComponentType.LNGLIQONSHORE:
                    id = "LNG_LIQUEFACTION_ONSHORE";
                    break;

                // REMARK if not known, then this one should be returned
                default:
                    id = "JK_4LEG";
                    break;
            }
            return id;
        }

        /// <summary>
        /// Ghosting is decided here from the user's ghost settings for the class name of the given
        /// Type, not from an instance's IsGhosted flag.
        /// </summary>
        private string GetImageInfoIdFromGhostableComponentType(ComponentType type, Type ComponentType)
        {
            string id = GetImageInfoIdFromComponentType(type);
            string componType = ComponentType.Name.ToString();
            // Any one of the Capex, Opex or Decommissioning ghost settings is enough to show the
            // ghosted image.
            bool isGhosted = UserData.GetGhostSetting(componType, GhostedOption.Capex) ||
            UserData.GetGhostSetting(componType, GhostedOption.Opex) ||
            UserData.GetGhostSetting(componType, GhostedOption.Decommissioning);

            id = ModifyImageInfoIdForGhosting(id, isGhosted);
            return id;
        }

        /// <summary>
        /// For example, "SEMISUB" with IsGhosted true becomes "SEMISUB_GHOSTED"; with false the key
        /// is returned unchanged.
        /// </summary>
        private string ModifyImageInfoIdForGhosting(string ImageInfoId, bool IsGhosted)
        {
            string id = ImageInfoId;
            if (IsGhosted)
            {
                id = ImageInfoId + "_GHOSTED";
            }

            return id;
        }

        /// <summary>
        /// Like GetImageInfo(SpecificType), this returns the non-ghosted image.
        /// </summary>
        private ImageInfo GetImageInfo(Domain.Component.ComponentType componentType)
        {
            string id = GetImageInfoIdFromComponentType(componentType);
            return this._ImageInfoList[id];
        }

        /// <summary>
        /// Letters are appended in the fixed order C, D, P, Q, W, so compression plus production
        /// gives "TX_CP". The image list needs a key for each combination that can occur.
        /// </summary>
        private string GetImageInfoId(Topside tx)
        {
            // The function checks are called through the IComponentSuperstructure view of the
            // topside.
            IComponentSuperstructure dummy = tx;
            string id = "TX_";
            if (dummy.functionCompression())
            {
                id += "C";
            }
            if (dummy.functionDrilling())
            {
                id += "D";
            }
            if (dummy.functionProduction())
            {
                id += "P";
            }
            if (dummy.functionQuarters())
            {
                id += "Q";
            }
            if (dummy.functionWellhead())
            {
                id += "W";
            }
            // A length of 3 means only "TX_" was written, because no function is set; the
            // all-functions image is used instead.
            if (id.Length == 3)
            {
                id = "TX_CDPQW";
            }
            return id;
        }

        /// <summary>
        /// Same scheme as the topside key, with the letters M, C and P in that order after "PF-".
        /// </summary>
        private string GetImageInfoId(ProductionFacility pf)
        {
            string id = "PF-";

            if (pf.FunctionManifold)
            {
                id += "M";
            }

            if (pf.FunctionCompression)
            {
                id += "C";
            }

            if (pf.FunctionProduction)
            {
                id += "P";
            }

            // No function flag set, so the image with all three functions is used.
            if (id.Length == 3)
            {
                id = "PF-MCP";
            }

            return id;
        }

        /// <summary>
        /// "P" is added for processing. A letter for the berth is added only when marine
        /// infrastructure is present, and only for berth types 36000 ("J") and 37000 ("S"). For
        /// example, processing with berth 37000 gives "LNGRTF_PS".
        /// </summary>
        private string GetImageInfoId(LngRegasOnshore rtfOn)
        {
            string id = "LNGRTF_";
            if (rtfOn.FunctionLngProcessing)
            {
                id += "P";
            }

            if (rtfOn.FunctionMarineInfrastructure)
            {
                // Any berth value other than these two adds no letter, so the key is the same as
                // for no marine infrastructure.
                if (rtfOn.MarineInfrastructureBerthType == 36000)
                {
                    id += "J";
                }
                else if (rtfOn.MarineInfrastructureBerthType == 37000)
                {
                    id += "S";
                }
            }

            // A length of 7 means nothing was added after "LNGRTF_", so the base key without the
            // underscore is used.
            if (id.Length == 7)
            {
                id = "LNGRTF";
            }

            return id;
        }

        /// <summary>
        /// Converts the stored berth type to the enum and hands off to the shared builder, which
        /// GetLiquefactionImageInfo also uses.
        /// </summary>
        private string GetImageInfoId(LngLiquefactionOnshore liquefaction)
        {
            var hasProcessing = liquefaction.FunctionProcessing;
            var hasMarineInfrastructure = liquefaction.FunctionMarineInfrastructure;
            var berthType = (LngMarineInfrastructureBerthType)liquefaction.MarineInfrastructureBerthType;

            return GetLiquefactionImageInfoId(hasProcessing, hasMarineInfrastructure, berthType);
        }

        /// <summary>
        /// Builds the liquefaction image from loose values rather than a component instance; no
        /// ghosting is applied.
        /// </summary>
        private ImageInfo GetLiquefactionImageInfo(
            bool hasProcessing,
            bool hasMarineInfrastructure,
            LngMarineInfrastructureBerthType berthType)
        {
            string id = GetLiquefactionImageInfoId(hasProcessing, hasMarineInfrastructure, berthType);
            return this._ImageInfoList[id];
        }

        /// <summary>
        /// Same scheme as the regas key, with the prefix "LNGLIQ_". For example, processing with
        /// berth 36000 gives "LNGLIQ_PJ".
        /// </summary>
        private string GetLiquefactionImageInfoId(
            bool hasProcessing,
            bool hasMarineInfrastructure,
            LngMarineInfrastructureBerthType berthType)
        {
            string id = "LNGLIQ_";
            if (hasProcessing)
            {
                id += "P";
            }

            if (hasMarineInfrastructure)
            {
                if ((int)berthType == 36000)
                {
                    id += "J";
                }
                else if ((int)berthType == 37000)
                {
                    id += "S";
                }
            }

            // Nothing was added after "LNGLIQ_", so the base key "LNGLIQ" is used.
            if (id.Length == 7)
            {
                id = "LNGLIQ";
            }

            return id;
        }
        #endregion

        /// <summary>
        /// The image cannot be swapped in place, so a new node is built, given the old node's info
        /// box state, and put in its place. If no node is tagged with the component, nothing
        /// changes.
        /// </summary>
        private void UpdateComponentImage(QFieldDevComponent Component, ImageInfo img)
        {
            Node old = null;
            // The node is matched by comparing its Tag with the component; the first match wins.
            foreach (Node n in this.schMain.Nodes)
            {
                if (n.Tag == Component)
                {
                    old = n;
                    break;
                }
            }

            if (old != null)
            {
                // The new node has to carry the same component as its Tag so that later lookups by
                // Tag still find it.
                Node nd = CreateNode(img);
                nd.Tag = Component;

                AddInfoBox(
                    nd,
                    Component,
                    old.InfoBox.Offset);

                // VisibilityRequested is copied rather than the current visibility, so the new box
                // keeps the state the user asked for.
                nd.InfoBox.Visible = old.InfoBox.VisibilityRequested;
                nd.InfoBox.Text = old.InfoBox.Text;

                // The old node is replaced at its place in the schematic rather than removed and
                // re-added.
                this.schMain.ReplaceNode(old, nd);

                // The topsides stub belongs to the old node, so a rebuilt topsides node needs a
                // new one.
                if (Component is Domain.Component.Topside)
                {
                    AddTopsidesStub(nd);
                }

                // The arrows and labels on the replaced node's links are rebuilt without
                // repainting; the caller decides when to repaint.
                RefreshNodeLinks(nd, false);
            }
        }

        /// <summary>
        /// Only the info box text is updated, to the component's alias. Nothing happens if no node
        /// carries the component or the node has no info box.
        /// </summary>
        private void RefreshComponentInfoBox(QFieldDevComponent Component)
        {
            Node old = null;
            foreach (Node n in this.schMain.Nodes)
            {
                if (n.Tag == Component)
                {
                    old = n;
                    break;
                }
            }

            if (old != null)
            {
                var ib = old.InfoBox;
                if (ib != null)
                {
                    ib.Text = Component.Alias;
                }
            }
        }

        /// <summary>
        /// The default does not repaint the schematic.
        /// </summary>
        private void RefreshAllLinks()
        {
            this.RefreshAllLinks(false);
        }

        /// <summary>
        /// Each link is refreshed without its own repaint, and at most one repaint follows, so a
        /// refresh of all links costs a single redraw. Connections that are not LinkConnection are
        /// skipped.
        /// </summary>
        private void RefreshAllLinks(bool refreshSchematic)
        {
            foreach (Connection conn in this.schMain.Connections)
            {
                LinkConnection lc = conn as LinkConnection;
                if (lc != null)
                {
                    RefreshLink(lc, false);
                }
            }
            if (refreshSchematic)
            {
                this.schMain.Refresh();
            }
        }

        /// <summary>
        /// The single-link default repaints straight away.
        /// </summary>
        private void RefreshLink(LinkConnection link)
        {
            this.RefreshLink(link, true);
        }

        /// <summary>
        /// With this default every link of the node triggers its own schematic repaint, one per
        /// link.
        /// </summary>
        private void RefreshNodeLinks(Node node)
        {
            this.RefreshNodeLinks(node, true);
        }

        /// <summary>
        /// Only connections of the Link type are fetched, and the repaint flag is passed to each
        /// link's refresh.
        /// </summary>
        private void RefreshNodeLinks(Node node, bool refreshSchematic)
        {
            ConnectionList connections = node.GetConnections((int)ConnectionType.Link);
            foreach (LinkConnection lc in connections)
            {
                RefreshLink(lc, refreshSchematic);
            }
        }

        /// <summary>
        /// The arrows are cleared first so that repeated refreshes don't pile up duplicate arrows.
        /// </summary>
        private void RefreshLink(LinkConnection link, bool refreshSchematic)
        {
            // clear any custom arrows
            link.CustomArrows.Clear();

            // update the link from the connections
            QFieldDevComponent startComp = link.StartNode.Tag as QFieldDevComponent;
            QFieldDevComponent endComp = link.EndNode.Tag as QFieldDevComponent;
            QValue linkWithQValue = null;

            // If either end node's Tag is not a QFieldDevComponent, the link keeps no arrows and
            // its label and arrowheads are left untouched.
            if ((endComp != null) && (startComp != null))
            {
                // For pipeline links the usual direction arrowhead is turned off, since each
                // carried item gets its own directed custom arrow.
                if (QFieldDevProject.IsPipelineOffshoreLink(startComp.ComponentType, endComp.ComponentType))
                {
                    // set offshore link arrowheads
                    link.DirectionArrowhead = Arrowhead.None;

                    // draw an arrow for each pipeline contained in the link
                    OffshoreLinkContent content = (OffshoreLinkContent)link.Tag;
                    // The direct cast requires the offshore link's Tag to be null or an
                    // OffshoreLinkContent. With a null Tag no arrows are drawn, and the length
                    // label is removed below.
                    if (content != null)
                    {
                        // The label length is taken from the first component in the content,
                        // pipeline or cable, and only if it has a "Length" property.
                        var firstComponent = content.All.Components.FirstOrDefault() as IQTechnicalEngine;
                        if ((firstComponent != null) && firstComponent.Properties.ItemExists("Length"))
                        {
                            linkWithQValue = firstComponent.Properties["Length"];
                        }

                        // Each pipeline gets an arrow, and each power cable gets one in the
                        // following loop, so a link carrying two pipelines and a cable shows three
                        // arrows.
                        foreach (Pipeline pipeline in content.Pipeline.Components)
                        {
                            AddLinkArrowForPipeline(link, pipeline, pipeline.IsGhosted);
                        }

                        foreach (PowerCableOffshore pcable in content.PowerCable.Components)
                        {
                            AddLinkArrowForPowerCable(link, pcable, pcable.IsGhosted);
                        }
                    }
                }
                else if (QFieldDevProject.IsPipelineOnshoreLink(startComp.ComponentType, endComp.ComponentType))
                {
                    // set onshore link arrowheads
                    link.DirectionArrowhead = Arrowhead.None;

                    // draw an arrow for each pipeline contained in the link
                    if (!(link.Tag is OnshoreLinkContent))
                    {
                        // A missing or foreign Tag is replaced with empty onshore content, so an
                        // onshore link with nothing stored shows no arrows.
                        link.Tag = new OnshoreLinkContent();
                    }

                    OnshoreLinkContent content = (OnshoreLinkContent)link.Tag;
                    if (content != null)
                    {
                        // Onshore links carry only pipelines; the length source is picked the same
                        // way as offshore.
                        var firstComponent = content.All.Components.FirstOrDefault() as IQTechnicalEngine;
                        if ((firstComponent != null) && firstComponent.Properties.ItemExists("Length"))
                        {
                            linkWithQValue = firstComponent.Properties["Length"];
                        }

                        foreach (PipelineOnshore pipeline in content.Pipeline.Components)
                        {
                            AddLinkArrowForPipeline(link, pipeline, pipeline.IsGhosted);
                        }
                    }
                }

                // An info box is created with the standard label styling before the text is known.
                // It may be removed again just below when there is no length.
                if (link.InfoBox == null)
                {
                    InitLinkLabel(link.AddInfoBox());
                }

                if (linkWithQValue != null)
                {
                    // The length is shown in its category's default unit. For example, a value
                    // rounding to 12.3 in a unit abbreviated "km" shows "12.3 km".
                    var unit = linkWithQValue.QUnitCategory.DefaultQUnit;
                    string len = string.Format(
                        "{0} {1}",
                        linkWithQValue.ToDouble(_linkLabelLengthPrecision, unit.ID),
                        unit.Abbr);

                    link.InfoBox.Text = len;
                }
                else
                {
                    // Links with no length value, including links that are not pipeline links,
                    // lose their label box.
                    link.RemoveInfoBox();
                }

                // The repaint happens only when both ends carry components, together with the rest
                // of this refresh.
                if (refreshSchematic)
                {
                    this.schMain.Refresh();
                }
            }
        }

        /// <summary>
        /// A null component is ignored. Otherwise the image is looked up with the component's own
        /// ghosting and its node is rebuilt.
        /// </summary>
        private void RefreshNodeImage(QFieldDevComponent component)
        {
            ImageInfo inf;
            if (component != null)
            {
                // get new image
                inf = GetImageInfo(component);
                UpdateComponentImage(component, inf);
            }
        }

        /// <summary>
        /// Sets the shared look of link length labels: white background, a fixed (-15, 15) offset,
        /// and visible.
        /// </summary>
        private static void InitLinkLabel(InfoBox infoBox)
        {
            infoBox.BackColor = Color.White;
            infoBox.Offset = new Size(-15, 15);
            infoBox.Visible = true;
        }

        /// <param name="link">
        /// Link connection to add an an arrow to.
        /// </param>
        /// <param name="pipeline">
        /// Pipeline component to be used as the source for the new arrow.
        /// </param>
        private static void AddLinkArrowForPipeline(LinkConnection link, IComponentPipeline pipeline, bool isGhosted)
        {
            // The arrow runs from the pipeline's inbound component towards the other end. If the
            // pipeline's ComponentIn is the end node's component, the arrow is reversed to go from
            // end to start.
            LinkCustomArrow lca = new LinkCustomArrow();

            // if the outbound link of this pipeline is connected to
            // the destination of the graphical link, reverse the arrow direction.
            if (pipeline.ComponentIn() == link.EndNode.Tag)
            {
                lca.From = link.EndNode;
                lca.To = link.StartNode;
            }
            else
            {
                lca.From = link.StartNode;
                lca.To = link.EndNode;
            }

            lca.Tag = pipeline;
            // The flow type sets both the short label and the colour. A flow type with no
            // abbreviation gives a null label.
            var linkFlowType = (Domain.Component.PipeSize.FlowType)pipeline.FlowType();
            lca.Label = GetFlowTypeAbbrForLink(linkFlowType);

            // A ghosted pipeline gets the lighter colour for the same flow type, for example
            // LightGreen instead of Green for oil.
            if (isGhosted)
            {
                lca.Colour = GetFlowTypeGhostedColourForLink(linkFlowType);
            }
            else
            {
                lca.Colour = GetFlowTypeColourForLink(linkFlowType);
            }

            link.CustomArrows.Add(lca);
        }

        /// <param name="link">
        /// Link connection to add an an arrow to.
        /// </param>
        /// <param name="powerCable">
        /// Power cable to be used as the source for the new arrow.
        /// </param>
        private static void AddLinkArrowForPowerCable(LinkConnection link, PowerCableOffshore powerCable, bool isGhosted)
        {
            // The direction is decided by the cable's first inbound link: if it is the end node's
            // component, the arrow runs from end to start, otherwise from start to end.
            LinkCustomArrow lca = new LinkCustomArrow();

            // if the outbound link of this powerCable is connected to
            // the destination of the graphical link, reverse the arrow direction.
            if (powerCable.InboundLinks[0] == link.EndNode.Tag)
            {
                lca.From = link.EndNode;
                lca.To = link.StartNode;
            }
            else
            {
                lca.From = link.StartNode;
                lca.To = link.EndNode;
            }

            lca.Tag = powerCable;
            // Every cable shows the same label and grey colour, whatever it carries; only ghosting
            // changes the shade.
            lca.Label = "Pwr";

            if (isGhosted)
            {
                lca.Colour = Color.Silver;
            }
            else
            {
                lca.Colour = Color.Gray;
            }

            link.CustomArrows.Add(lca);
        }

        /// <summary>
        /// Gives the short arrow label for a flow type. Condensate and multiphase gas-condensate
        /// export share "G/C". Flow types not listed return null.
        /// </summary>
        private static string GetFlowTypeAbbrForLink(Domain.Component.PipeSize.FlowType flow)
        {
            switch (flow)
            {
                case Domain.Component.PipeSize.FlowType.Condensate:
                    return "G/C";

                case Domain.Component.PipeSize.FlowType.Gas:
                    return "Gas";

                case Domain.Component.PipeSize.FlowType.GasInjection:
                    return "GI";

                case Domain.Component.PipeSize.FlowType.GasLift:
                    return "GL";

                case Domain.Component.PipeSize.FlowType.MultiphaseGasCondensate_Export:
                    return "G/C";

                case Domain.Component.PipeSize.FlowType.Liquid:
                    return "Liq";

                case Domain.Component.PipeSize.FlowType.LPG:
                    return "LPG";

                case Domain.Component.PipeSize.FlowType.Methanol:
                    return "MeOH";

                case Domain.Component.PipeSize.FlowType.NGL:
                    return "NGL";

                case Domain.Component.PipeSize.FlowType.Oil:
                    return "Oil";

                case Domain.Component.PipeSize.FlowType.OilAndGas:
                    return "O&G";

                case Domain.Component.PipeSize.FlowType.OilAndWater:
                    return "O&W";

                case Domain.Component.PipeSize.FlowType.TwoPhase:
                    return "2Ph";

                case Domain.Component.PipeSize.FlowType.Water:
                    return "Wat";

                case Domain.Component.PipeSize.FlowType.WaterInjection:
                    return "WI";
            }

            return null;
        }

        /// <summary>
        /// Only oil, the gas group (gas, gas injection, gas lift) and the water group have their
        /// own colours; every other flow type is black.
        /// </summary>
        private static Color GetFlowTypeColourForLink(Domain.Component.PipeSize.FlowType flow)
        {
            switch (flow)
            {
                case Domain.Component.PipeSize.FlowType.Oil:
                    return Color.Green;

                case Domain.Component.PipeSize.FlowType.Gas:
                case Domain.Component.PipeSize.FlowType.GasInjection:
                case Domain.Component.PipeSize.FlowType.GasLift:
                    return Color.Red;

                case Domain.Component.PipeSize.FlowType.Water:
                case Domain.Component.PipeSize.FlowType.WaterInjection:
                    return Color.Blue;

                default:
                    return Color.Black;
            }
        }

        /// <summary>
        /// Gives the ghosted counterpart of each colour in GetFlowTypeColourForLink, with light
        /// grey as the fallback.
        /// </summary>
        private static Color GetFlowTypeGhostedColourForLink(Domain.Component.PipeSize.FlowType flow)
        {
            switch (flow)
            {
                case Domain.Component.PipeSize.FlowType.Oil:
                    return Color.LightGreen;

                case Domain.Component.PipeSize.FlowType.Gas:
                case Domain.Component.PipeSize.FlowType.GasInjection:
                case Domain.Component.PipeSize.FlowType.GasLift:
                    return Color.LightPink;

                case Domain.Component.PipeSize.FlowType.Water:
                case Domain.Component.PipeSize.FlowType.WaterInjection:
                    return Color.LightBlue;

                default:
                    return Color.LightGray;
            }
        }

        /// <summary>
        /// Groups a topsides component with its substructure and drilling into one block. Every
        /// component taken is added to foundComponents, which the caller shares across blocks, so a
        /// component already claimed is not placed in a second block. The topsides itself is
        /// recorded before its links are scanned.
        /// </summary>
        private GUIBlock ConstructTopsideBlock(QFieldDevComponent topsides, ArrayList foundComponents)
        {
            GUIBlock block = default(GUIBlock);
            block.MainComponent = topsides;
            foundComponents.Add(topsides);
            block.LinkedDrilling = new ArrayList();

            // Only outbound links are searched for the substructure.
            foreach (QFieldDevComponent comp in topsides.OutboundLinks)
            {
                //select left half of the substructure or drilling
                if (IsProcessed(comp, foundComponents)) continue;
                // Each unprocessed substructure overwrites LinkedSubstructure, so if several are
                // found the last one is kept, and the earlier ones are still marked as found.
                if (comp.IsSubstructure())
                {
                    foundComponents.Add(comp);
                    block.LinkedSubstructure = comp;
                }
            }

            // Drilling is taken from inbound links only. Unlike the substructure, every
            // unprocessed drilling component is collected into the list.
            foreach (QFieldDevComponent comp in topsides.InboundLinks)
            {
                //select left half of the substructure or drilling
                if (!IsProcessed(comp, foundComponents) && comp.ComponentType == ComponentType.DRILLING)
                {
                    foundComponents.Add(comp);
                    block.LinkedDrilling.Add(comp);
                }
            }
            // If nothing was found, LinkedSubstructure keeps its default value and LinkedDrilling
            // is an empty list, not null.
            return block;
        }
    }
}
