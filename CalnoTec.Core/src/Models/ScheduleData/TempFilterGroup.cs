/*
 * Holds a named, typed group of filter items and derives the IDs and the comma-separated names of
 * the items marked selected, both in list order.
 */
using System;
using System.Collections.Generic;

using System.Linq;

namespace CalnoTec.Core.Models.ScheduleData
{
    public class TempFilterGroup
    {
        public String Name { get; set; }

        public string Type { get; set; }

        public List<TempFilterItem> Items { get; set; }

        public TempFilterGroup()
        {
            this.Items = new List<TempFilterItem>();
        }

        public virtual TempFilterGroup Clone()
        {
            // Interpolating turns a null Name or Type into an empty string in the copy.
            var group = new TempFilterGroup
            {
                Name = $"{Name}",
                Type = $"{Type}",
                Items = new List<TempFilterItem>()
            };

            // Each item is copied through its own Clone, so the copy gets a separate list.
            foreach (TempFilterItem item in this.Items) {
                group.Items.Add(item.Clone());
            }

            return group;
        }

        public int[] GetSelectedList()
        {
            return this.Items.Where(x => x.Selected == true).Select(x => x.ID).ToArray();
        }

        public string GetDescription()
        {
            // With no selected items this returns an empty string.
            return String.Join(", ", this.Items.Where(x => x.Selected == true).Select(x => x.Name).ToArray());
        }
    }
}
