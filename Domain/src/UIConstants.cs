/*
 * String constants naming UI style entries such as font settings, checkbox parts, buttons,
 * background and input. Most values carry a UI prefix and a Name suffix, but ZoneMapTexture has
 * neither.
 */
namespace Domain {

	public class UIConstants {
		public const string FontSize = "UIFontSizeName";
		public const string FontColor = "UIFontColorName";
		public const string FontStroke = "UIFontStrokeName";
		public const string CheckBG = "UICheckBackgroundName";
		public const string CheckMark = "UICheckMarkName";
		public const string Button = "UIButtonName";
		public const string ButtonHighlight = "UIButtonHighlightName";
		public const string Background = "UIBackgroundName";
		public const string Input = "UIInputName";
		public const string ZoneMapTextureName = "ZoneMapTexture";
	}

}
