/*
 * Plain data for one menu entry, whose TargetPage holds a page Type.
 */
using System;

namespace GaltaRel.Class
{
    public class MasterMenuItems
    {
        public string Text { get; set; }
        public string Detail { get; set; }

        public string ImagePath { get; set; }
        public Type TargetPage { get; set; }
    }
}
