/*
 * String constants naming widget kinds from Label to List, each value spelled exactly like its
 * constant.
 */
namespace Domain {

	public class UIWidgetType {
		public const string Label = "Label";
		public const string Sprite = "Sprite";
		public const string Texture = "Texture";
		public const string Button = "Button";
		public const string ImageButton = "ImageButton";
		public const string Checkbox = "Checkbox";
		public const string Input = "Input";
		public const string List = "List";
	}

}
