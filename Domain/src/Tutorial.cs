using System;
using System.Collections.Generic;

namespace Domain
{

    public class TutorialList
    {
        public const string Intro = "Intro";
    }

    [Serializable]
    public class Tutorial : IIndexedGameItem, INameId
    {
        public int Id { get; set; }

        public string NameId { get; set; }
        public string Name { get; set; }

        public string Description { get; set; }

        public string IconUrl { get; set; }

        public bool Active { get; set; }

        // FinishSpawnTable gives spawns on finishing the entire tutorial
        public int FinishSpawnTableId { get; set; }
        // StartSpawnTable is used if they are restarting the tutorial
        public int StartSpawnTableId { get; set; }
        public IList<TutorialStep> Steps { get; set; }

        public string ArtUrl { get; set; }

        public int Version { get; set; }
        public Tutorial()
        {
            Steps = new List<TutorialStep>();
        }

        public TutorialStep GetStep(int sid)
        {
            if (Steps == null || sid < 1)
            {
                return null;
            }

            for( int i = 0; i < Steps.Count; i++ )
            {
                if (Steps[i].Id == sid)
                {
                    return Steps[i];
                }
            }

            return null;
        }
    }

    [Serializable]
    public class TutorialStep
    {

        public int Id { get; set; }

        public int NextId { get; set; }


        public IList<TutorialStepAction> Actions { get; set; }


        public string Message { get; set; }

        // Pos -1 puts the modal in the center
        public int MessageX { get; set; }
        public int MessageY { get; set; }

        // The local field is runtime only, do not edit directly.
        public int localId { get; set; }

        public TutorialStep()
        {
            Actions = new List<TutorialStepAction>();
            MessageX = -1;
            MessageY = -1;
            Message = "";
        }
    }

    public enum TutorialStepActionTypes
    {
        SetData, // Save CSV data
        SetPlayer, // Set Player Army Data
        PlaceTile, // Place a specific tile on the board
        MoveCamera, // Focus the Camera On a set place
        TransitionToMap, // Load the new map (Possibly make it a set of maps)
        ExitToHome, // Load this function
        ExitToFight,
        ShowArrow, // Show an Arrow on the screen
        AllowSplit, // Allow pieces of this type to split to size 1.
        AllowCombine, // Allow  pieces of this type to combine to max size
        AllowAttack,
        AddHealth, // Item has x percent extra health
        // Names the protobuf model (ProtoModel) uses for these values.
        actAddUI = SetData,
        actRemoveUI = SetPlayer,
        actObject = PlaceTile,
        actEvent = MoveCamera,
        actWait = TransitionToMap,
        actSpawn = ExitToHome,
        actMessage = ExitToFight,
        actFurniture = ShowArrow,
        actMove = AllowSplit,
        actChat = AllowCombine,
        actTut = AllowAttack,
        actFade = AddHealth,
        // Names the services use. none matches every action when looking actions up.
        Command = 12,
        Button = 13,
        BlockMove = 14,
        PathPoint = 15,
        none = 16,
        DELAY = 17,
        MUSIC = 18,
        SHOW_SCREEN = 19,
        SETUP_GAME = 20,
        ADD_PIECE = 21,
        REMOVE_GAME = 22,
        PlayerMove = 23,
        PlayerMoveLocations = 24,
        COMMAND = Command,
        BUTTON = Button,
        SHOW_ARROW = ShowArrow,
    }

    [Serializable]
    public class TutorialStepAction
    {
        public TutorialStepActionTypes ActionType { get; set; }
        public string Name { get; set; }
        public string Args { get; set; }

        public TutorialStepAction()
        {

        }
    }

}
