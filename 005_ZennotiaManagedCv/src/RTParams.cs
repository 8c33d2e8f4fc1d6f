/*
 * Random-trees settings embedding DTreeParams and TermCriteria; by default the bool field marshals
 * as a 4-byte Win32 BOOL.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RTParams {
        public DTreeParams dtree_params;
        public bool calc_var_importance;
        public Int32 nactive_vars;
        public TermCriteria term_crit;
    }
}
