/*
 * Declares four callback delegate types, each taking the sending Control plus a move offset, a
 * LineData or EventArgs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MMView
{
    public delegate void MovedCallback(Control sender, Point moveVec);
    public delegate void AddLineCallback(Control sender, LineData newLine);
    public delegate void RemoveLineCallback(Control sender, LineData delLine);
    public delegate void OnFocusCallback(Control sender, EventArgs e);
}
