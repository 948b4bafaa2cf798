using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// An object drawn on the schematic in stacking order (nodes and info boxes).
	/// </summary>
	public interface ILayeredObject
	{
		bool Visible { get; }
		bool PointInItem(Point pt);
		void Render(Graphics gfx);
		void RenderWithoutSelection(Graphics gfx);
		SchematicTooltip Tooltip { get; }
	}

	/// <summary>
	/// An object that can be shown in the drag image while it is moved.
	/// </summary>
	public interface IDraggable
	{
		void DrawDragImage(Graphics gfx);
		Rectangle GetDragRegion();
	}

	/// <summary>
	/// The schematic data as seen by the objects it holds.
	/// </summary>
	internal interface ISchematicData
	{
		bool HideAllInfoBoxes { get; }
	}

	/// <summary>
	/// A state that draws under and over the schematic while it is the current state.
	/// </summary>
	internal interface ISchematicStateDecorator
	{
		void PreDrawPaint(Graphics gfx);
		void PostDrawPaint(Graphics gfx);
	}
}
