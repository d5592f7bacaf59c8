/*
 * Names view orientations by integer value: plane, mixed-axis and isometric members, plus aliases
 * that reuse those values. Also declares a plain three-double point struct.
 */
using System.Windows.Forms;

namespace GLViewerControl {
    public enum ViewDirection {
        // planes
        Z_X_PLANE = 0,
        Z_MINUS_X_PLANE= 2,
        Z_Y_PLANE= 1,

        X_Y_PLANE = 10,
        X_Z_PLANE = 11,
        MINUS_X_Y_PLANE = 12,
        MINUS_X_Z_PLANE = 13,

        // mixed axes
        MINUS_Z_X_PLANE = 3,
        MINUS_Z_MINUS_X_PLANE = 4,

        Y_X_PLANE = 5,
        Y_MINUS_X_PLANE = 7,
        Y_Z_PLANE = 6,

        MINUS_Y_X_PLANE = 8,
        MINUS_Y_MINUS_X_PLANE = 9,

        // isometric views
        ISOMETRIC_1 = 14,
        ISOMETRIC_2 = 15,

        // names used by ModelSetting
        XY = X_Y_PLANE,
        Top = X_Y_PLANE,
        FrontView = X_Z_PLANE,
        Isometric = ISOMETRIC_1,
        DIR_DIAG = ISOMETRIC_1,
        /// <summary>
        /// Worked example: 14 | 2 stays 14, because bit value 2 is already set in 14.
        /// </summary>
        DIR_NEG_X = Z_MINUS_X_PLANE     // DIR_DIAG | DIR_NEG_X is ISOMETRIC_1
    }
    
    public struct Coordinate {
        public double x;
        public double y;
        public double z;
    }
}
