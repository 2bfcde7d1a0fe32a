using UnityEngine;


#region Menu element description
[System.Serializable]
public enum Action
{
    none,
    close,
    close_GoToNextWindow,
    close_GoToPreviousWindow,
    GoToNextWindow,
    GoToPreviousWindow,
    GoToWindow,
    close_GoToWindow,
    close_MenuManager,
}

[System.Serializable]
public enum Aligments
{
	none,
	center_center,
    center_up,
    center_down,
    left_center,
    left_up,
    left_down,
    right_center,
    right_up,
    right_down,
    /// <summary>
    /// Single-axis aligns use the stored position for the other axis.
    /// </summary>
    center_x,  //center x; with position y
    center_y, //center y; with position x
    
    /// <summary>
    /// Edge aligns keep the stored coordinate along that edge.
    /// </summary>
    left, //left edge; with position y
    right, //right edge; with position y
    up, //upper edge; with position x
    down, //bottom edge; with position x
	}


[System.Serializable]
public enum StartAnimation
{
    none,
    move_from_right,
    move_from_left,
    move_from_top,
	move_from_bottom,
}
#endregion
