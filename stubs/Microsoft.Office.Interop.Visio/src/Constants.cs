// Stand-in for Visio (a host program these machines lack): the constants 012 names. Section, row and cell
// indices only have to tell the ShapeSheet cells apart here.
namespace Microsoft.Office.Interop.Visio
{
    public enum VisSectionIndices : short
    {
        visSectionObject = 1, visSectionCharacter = 3, visSectionParagraph = 4, visSectionControls = 9,
        visSectionAction = 240, visSectionUser = 242, visSectionProp = 243, visSectionSmartTag = 247,
    }

    public enum VisRowIndices : short
    {
        visRowFirst = 0, visRowXFormOut = 1, visRowXForm = 1, visRowLine = 2, visRowFill = 3, visRowXForm1D = 9,
        visRowPage = 10, visRowAlign = 14, visRowPageLayout = 24, visRowPrintProperties = 25, visRowGroup = 26,
    }

    public enum VisCellIndices : short
    {
        visXFormPinX = 0, visXFormPinY = 1, visXFormWidth = 2, visXFormHeight = 3,
        vis1DBeginX = 0, vis1DBeginY = 1, vis1DEndX = 2, vis1DEndY = 3,
        visLineColor = 1, visLinePattern = 2, visFillForegnd = 0,
        visAlignLeft = 0, visAlignCenter = 1, visAlignRight = 2, visAlignTop = 4, visAlignMiddle = 5, visAlignBottom = 6,
        visPageWidth = 0, visPageHeight = 1,
        visPLOPlaceStyle = 8, visPLORouteStyle = 9, visPLOPlaceDepth = 10, visPLOAvenueSizeX = 11, visPLOAvenueSizeY = 12,
        visPLOLineToNodeX = 13, visPLOLineToNodeY = 14, visPLOLineToLineX = 17, visPLOLineToLineY = 18, visPLOResizePage = 28,
        visPrintPropertiesPageOrientation = 13, visGroupSelectMode = 0,
        visCharacterFont = 0, visCharacterColor = 1, visCharacterStyle = 2, visCharacterSize = 7,
        visHorzAlign = 6,
        visCustPropsValue = 0, visCustPropsPrompt = 1, visCustPropsLabel = 2, visCustPropsFormat = 3, visCustPropsType = 5,
        visCustPropsInvis = 7,
        visActionAction = 0, visActionMenu = 3, visActionTagName = 10,
        visSmartTagName = 1, visSmartTagDisplayMode = 4,
    }

    public enum VisUnitCodes : short
    {
        visNumber = 32, visPoints = 50, visPageUnits = 63, visDrawingUnits = 64, visInches = 65, visFeet = 66,
        visCentimeters = 69, visMillimeters = 70,
    }

    public enum VisDefaultColors : short
    {
        visBlack = 0, visWhite = 1, visRed = 2, visGreen = 3, visBlue = 4, visYellow = 5, visMagenta = 6, visCyan = 7,
        visDarkRed = 8, visDarkGreen = 9, visDarkBlue = 10, visDarkYellow = 11, visPurple = 12, visDarkCyan = 13,
        visGray = 14, visGray10 = 15, visGray20 = 16, visGray30 = 17, visGray40 = 18, visGray50 = 19,
    }

    public enum VisPaperSizes : short
    {
        visPaperSizeUnknown = 0, visPaperSizeLetter = 1, visPaperSizeLegal = 5, visPaperSizeA3 = 8, visPaperSizeA4 = 9,
        visPaperSizeA5 = 11, visPaperSizeB4 = 12, visPaperSizeB5 = 13, visPaperSizeFolio = 14, visPaperSizeNote = 18,
        visPaperSizeC = 24, visPaperSizeD = 25, visPaperSizeE = 26, visPaperSizeA = 101, visPaperSizeB = 102,
    }

    public enum VisSelectArgs : short { visDeselect = 1, visSelect = 2, visSubSelect = 3, visDeselectAll = 256 }
    public enum VisSelectionTypes { visSelTypeEmpty = 0, visSelTypeAll = 1 }
    public enum VisSelectMode { visSelModeSkipSuper = 256, visSelModeOnlySuper = 512 }
    public enum VisGetSetArgs : short { visSetFormulas = 1, visSetUniversalSyntax = 8 }
    public enum VisOpenSaveArgs : short { visOpenRO = 2, visOpenDocked = 4, visOpenHidden = 64 }
    public enum VisHorzAligns : short { visHorzLeft = 0, visHorzCenter = 1, visHorzRight = 2 }
    public enum VisTextStyle : short { visBold = 1, visItalic = 2, visUnderLine = 4 }
    public enum VisCellVals { visSmartTagDispModeMouseOver = 0, visSmartTagDispModeAlways = 2 }
    public enum VisWindowArrange { visArrangeTileVertical = 1, visArrangeTileHorizontal = 2, visArrangeCascade = 3 }
}
