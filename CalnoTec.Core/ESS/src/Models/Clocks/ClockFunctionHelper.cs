/*
 * Converts ClockFunction values to and from their string forms: text punch codes matching the
 * PunchCode names, older one-letter codes, localised labels and fixed English labels. getFunction
 * and getFunctionCode round-trip START_SHIFT, END_SHIFT, the meal and break codes, JOB_TRANSFER
 * and ADMIN's "a". A function with no code comes back as Unknown. Localised labels go through a
 * string service taken lazily from the TinyIoC container. Two predicates group functions as meal
 * or break actions, or as actions that leave the user working.
 */
using System;
using TinyIoC;
using Consortium.Client.Core;

namespace CalnoTec.Core.ESS.Models.Clocks
{
	public static class ClockFunctionHelper
	{
		#region LOCALIZATION
		private static IStringService m_localiser;
		/// <summary>
		/// Resolved on first use and cached in m_localiser, so IStringService must be registered in
		/// the container before any localised label is requested.
		/// </summary>
		private static IStringService Localiser
		{
			get
			{
				if (m_localiser == null)
				{
					m_localiser = TinyIoCContainer.Current.Resolve<IStringService>();
				}

				return m_localiser;
			}
		}
		#endregion
				
		/// <summary>
		/// Functions without a code (OT_IN, OT_OUT, OVERRIDE and Unknown) give an empty string.
		/// getFunction turns that string back into Unknown through the legacy lookup.
		/// </summary>
		public static String getFunctionCode(ClockFunction function)
		{
			switch (function)
			{
				case ClockFunction.CLOCK_IN:
					return ("START_SHIFT");
				case ClockFunction.CLOCK_OUT:
					return ("END_SHIFT");
				case ClockFunction.MEAL_IN:
					return ("MEAL_IN");
				case ClockFunction.MEAL_OUT:
					return ("MEAL_OUT");
				case ClockFunction.BREAK_IN:
					return ("BREAK_IN");
				case ClockFunction.BREAK_OUT:
					return ("BREAK_OUT");
				case ClockFunction.JOB_TRANSFER:
					return ("JOB_TRANSFER");
				case ClockFunction.ADMIN:
					return ("a");
				default:
					return ("");
			}
		}

			/// <summary>
			/// Comparisons are ordinal and case-sensitive, so "meal_in" does not match, and a null
			/// attCode throws on the first Equals. Anything outside the current code set falls
			/// through to getFunctionLegacy; for example, "m" returns MEAL_IN.
			/// </summary>
			public static ClockFunction getFunction (String attCode){			
			
			if (attCode.Equals("START_SHIFT"))
			{
				return ClockFunction.CLOCK_IN;				
			}				
			else if (attCode.Equals("END_SHIFT"))
			{
				return ClockFunction.CLOCK_OUT;
			}		
			else if (attCode.Equals("MEAL_IN"))
			{
				return ClockFunction.MEAL_IN;
			}		
			else if (attCode.Equals("MEAL_OUT"))
			{
				return ClockFunction.MEAL_OUT;
			}		
			else if (attCode.Equals("BREAK_IN"))
			{
				return ClockFunction.BREAK_IN;            	
			}		
			else if (attCode.Equals("BREAK_OUT"))
			{
				return ClockFunction.BREAK_OUT;            	
			}		
			else if (attCode.Equals("JOB_TRANSFER"))
			{	
				return ClockFunction.JOB_TRANSFER;            	
			}		
			else if (attCode.Equals("a"))
			{
				return ClockFunction.ADMIN;            	
			}
            else
            {
                return getFunctionLegacy(attCode);
            }
	
		}

		/// <summary>
		/// Maps single-letter codes, where "a" is shared with the current set. Any other input,
		/// including an empty string, gives Unknown rather than throwing.
		/// </summary>
		public static ClockFunction getFunctionLegacy (String attCode){			
		
			if (attCode.Equals("s"))
			{
				return ClockFunction.CLOCK_IN;
			}				
			else if (attCode.Equals("t"))
			{
				return ClockFunction.CLOCK_OUT;
			}		
			else if (attCode.Equals("m"))
			{
				return ClockFunction.MEAL_IN;
			}		
			else if (attCode.Equals("l"))
			{
				return ClockFunction.MEAL_OUT;
			}		
			else if (attCode.Equals("b"))
			{
				return ClockFunction.BREAK_IN;
			}		
			else if (attCode.Equals("k"))
			{
				return ClockFunction.BREAK_OUT;
			}		
			else if (attCode.Equals("j"))
			{	
				return ClockFunction.JOB_TRANSFER;
			}		
			else if (attCode.Equals("a"))
			{
				return ClockFunction.ADMIN;
			}
			else
			{
                return ClockFunction.Unknown;
			}	
	
		}


		/// <summary>
		/// Extension method that returns a localised label. ADMIN, OVERRIDE and Unknown all share
		/// the undefined key.
		/// </summary>
		public static string GetCapitalisedFunctionString(this ClockFunction function)
		{
			switch (function)
			{
				case ClockFunction.CLOCK_IN:
					return Localiser.Get("punch_function_clock_in");
				case ClockFunction.CLOCK_OUT:
					return Localiser.Get("punch_function_clock_out");
				case ClockFunction.MEAL_IN:
					return Localiser.Get("punch_function_meal_in");
				case ClockFunction.MEAL_OUT:
					return Localiser.Get("punch_function_meal_out");
				case ClockFunction.BREAK_IN:
					return Localiser.Get("punch_function_break_in");
				case ClockFunction.BREAK_OUT:
					return Localiser.Get("punch_function_break_out");
				case ClockFunction.OT_IN:
					return Localiser.Get("punch_function_ot_in");
				case ClockFunction.OT_OUT:
					return Localiser.Get("punch_function_ot_out");
				case ClockFunction.JOB_TRANSFER:
					return Localiser.Get("punch_function_job_transfer");
				default:
					return Localiser.Get("punch_function_undefined");
			}
		}

		/// <summary>
		/// Fixed lower-case English that is not localised. Unlike getFunctionCode, it covers OT_IN
		/// and OT_OUT.
		/// </summary>
		public static string getFunctionString(ClockFunction function)
		{
			switch (function)
			{
				case ClockFunction.CLOCK_IN:
					return "clock in";
				case ClockFunction.CLOCK_OUT:
					return "clock out";
				case ClockFunction.MEAL_IN:
					return "start meal";
				case ClockFunction.MEAL_OUT:
					return "end meal";
				case ClockFunction.BREAK_IN:
					return "start break";
				case ClockFunction.BREAK_OUT:
					return "end break";
				case ClockFunction.OT_IN:
					return "start ot";
				case ClockFunction.OT_OUT:
					return "end ot";
				case ClockFunction.JOB_TRANSFER:
					return "job transfer";
				default:
					return "undefined function";
			}
		}
		
		public static Boolean isMealBreakFunction(ClockFunction function)
		{
			return (function == ClockFunction.MEAL_IN || function == ClockFunction.MEAL_OUT || function == ClockFunction.BREAK_IN || function == ClockFunction.BREAK_OUT);
		}

		/// <summary>
		/// True for actions after which the user is working again: starting a shift, ending a meal
		/// or a break, or changing job.
		/// </summary>
		public static Boolean isClockedInFunction(ClockFunction function)
		{
			return (function == ClockFunction.CLOCK_IN || function == ClockFunction.MEAL_OUT || 
                function == ClockFunction.JOB_TRANSFER || function == ClockFunction.BREAK_OUT);
		}

	}

}
