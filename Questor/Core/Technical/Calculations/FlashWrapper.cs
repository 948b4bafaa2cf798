using System;
using log4net;

namespace RalnoTo.Questor.Core.Technical.Calculations
{
    /// <summary>
    /// Calls Dflash.Flash on copies of every ref value and output array. On failure it logs all
    /// inputs, then rethrows. On success it copies the results back and moves the second-to-last
    /// mole entry to the last slot.
    /// </summary>
    internal static class FlashWrapper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(FlashWrapper));

        /// <summary>
        /// nGasMoles must hold at least nLiquidMoles.Length entries, and nLiquidMoles at least two.
        /// Otherwise the copy loops or the final shift go out of range. As Dflash takes them,
        /// nPressIn and nPressOut are in bar and nTempIn in K.
        /// </summary>
        public static void Flasher(int nFlashType,
                                   int nNoComponents,
                                   int[] nCompID,
                                   double[] nCompMoles,
                                   double nOilMoles,
                                   double nOilGravity,
                                   double nTempIn,
                                   double nPressIn,
                                   double nPressOut,
                                   ref double nTempOut,
                                   ref double nGasMoleFraction,
                                   ref double nGasDensity,
                                   ref double nGasMW,
                                   ref double nGasEnthalpy,
                                   double[] nGasMoles,
                                   ref double nLiquidMoleFraction,
                                   ref double nLiquidDensity,
                                   ref double nLiquidMW,
                                   ref double nLiquidEnthalpy,
                                   double[] nLiquidMoles,
                                   ref int nError)
        {
            // Fields passed into Dflash must remain unchanged as Dflash seems to think the values may have been changed - and will sometimes crash 
            // Create these here so that any unpleasant changes can in this method can be overwritten later on
            var nTempOutCopy = nTempOut;
            var nGasMoleFractionCopy = nGasMoleFraction;
            var nGasDensityCopy = nGasDensity;
            var nGasMWCopy = nGasMW;
            var nGasEnthalpyCopy = nGasEnthalpy;
            var nLiquidMoleFractionCopy = nLiquidMoleFraction;
            var nLiquidDensityCopy = nLiquidDensity;
            var nLiquidMWCopy = nLiquidMW;
            var nLiquidEnthalpyCopy = nLiquidEnthalpy;
            // Each copy is sized from its own array, but both are filled over nLiquidMoles.Length
            // only.
            var nLiquidMolesCopy = new double[nLiquidMoles.Length];
            var nGasMolesCopy = new double[nGasMoles.Length];
            for (var i = 0; i < nLiquidMoles.Length; i++)
            {
                nLiquidMolesCopy[i] = nLiquidMoles[i];
                nGasMolesCopy[i] = nGasMoles[i];
            }

            // Any exception here, including one raised for a nonzero nError, is logged and
            // rethrown wrapped.
            try
            {
                // If the flasher is called with unreal data this algorithm crashes. specifically if it tries to flash a sg > 958 fluid
                if (nOilGravity > 958.0)
                {
                    // Only the local parameter is clamped. The caller's value is untouched, and
                    // the failure log shows the clamped figure.
                    nOilGravity = 958.0;
                }

                // Dflash writes only into the copies, so on any failure the caller's ref values
                // and arrays keep what they held before the call.
                Dflash.Flash(nFlashType, // [in] 1.Tp Flash 2.Th Flash 3.Isenthalpic TP Flash 4.Isenthalpic VH Flash 
                             nNoComponents, // [in] Total number of components, NOTE that oil/wax components are not needed
                             nCompID, // [in] Component Types, see enum  CompType  
                             nCompMoles, // [in] Component Moles of each component 
                             nOilMoles, // [in]total 'equivalent moles' of oil/wax or total LIQUID HC 
                             nOilGravity, // [in]=SpecificGravity of the oil 141.5/(131.5+API_Gravity)  *(999.012-0); 
                             nTempIn, // [in] Input temperature  (K) 
                             nPressIn, // [in] Input Pressure   (bar) 
                             nPressOut, // [in] Output Pressure   (bar) 
                             ref nTempOutCopy, // [out] Actual output Temp  if successful. otherwise set to nTempIn  
                             ref nGasMoleFractionCopy, // [out] Mole fraction of gas phase 
                             ref nGasDensityCopy, // [out] Gas Density 
                             ref nGasMWCopy, // [out] Gas  Molecular weight  
                             ref nGasEnthalpyCopy, // [out] Gas Enthalpy 
                             nGasMolesCopy, // [out] Gas Phase mole composition. Gas HCs are IN ORDER as HC the input component is in nCompID
                             ref nLiquidMoleFractionCopy, // [out] Mole fraction of liquid phase  
                             ref nLiquidDensityCopy, // [out] Liquid Density  
                             ref nLiquidMWCopy, // [out] Liquid  Molecular weight 
                             ref nLiquidEnthalpyCopy, // [out] Liquid Enthalpy 
                             nLiquidMolesCopy, // [out] Liquid Phase mole composition. Liquid HC array has 'equivalent moles' returned in the last element
                             ref nError); // [out] Successful calculation 0=ok, or error code 1...4. 
                // A nonzero code becomes an exception so it goes through the same logging path as
                // a thrown error.
                if (nError != 0)
                {
                    throw new ApplicationException(GetFlashError(nError));
                }
            }
            catch (Exception e)
            {
                // If Dflash threw instead of setting a code, nError still holds whatever the
                // caller passed in.
                log.Info("Flash exception: " + GetFlashError(nError));
                // Logs at Info level every input and each copied output, so a failing case can be
                // rebuilt from the log.
                log.Info("Dflash.Flash( , " + Environment.NewLine
                           + "nFlashType: " + nFlashType + ", " + Environment.NewLine
                           + "nNoComponents: " + nNoComponents + ", " + Environment.NewLine
                           + "nCompID: " + ArrayToString(nCompID) + ", " + Environment.NewLine
                           + "nCompMoles: " + ArrayToString(nCompMoles) + ", " + Environment.NewLine
                           + "nOilMoles: " + nOilMoles + ", " + Environment.NewLine
                           + "nOilGravity: " + nOilGravity + ", " + Environment.NewLine
                           + "nTempIn: " + nTempIn + ", " + Environment.NewLine
                           + "nPressIn: " + nPressIn + ", " + Environment.NewLine
                           + "nPressOut: " + nPressOut + ", " + Environment.NewLine
                           + "CopynTempOut: " + nTempOutCopy + ", " + Environment.NewLine
                           + "CopynGasMoleFraction: " + nGasMoleFractionCopy + ", " + Environment.NewLine
                           + "CopynGasDensity: " + nGasDensityCopy + ", " + Environment.NewLine
                           + "CopynGasMW: " + nGasMWCopy + ", " + Environment.NewLine
                           + "CopynGasEnthalpy: " + nGasEnthalpyCopy + ", " + Environment.NewLine
                           + "CopynGasMoles: " + ArrayToString(nGasMolesCopy) + ", " + Environment.NewLine
                           + "CopynLiquidMoleFraction: " + nLiquidMoleFractionCopy + ", " + Environment.NewLine
                           + "CopynLiquidDensity: " + nLiquidDensityCopy + ", " + Environment.NewLine
                           + "CopynLiquidMW: " + nLiquidMWCopy + ", " + Environment.NewLine
                           + "CopynLiquidEnthalpy: " + nLiquidEnthalpyCopy + ", " + Environment.NewLine
                           + "CopynLiquidMoles: " + ArrayToString(nLiquidMolesCopy) + ", " + Environment.NewLine
                           + "nError: " + nError + ")");
                // The original exception is kept as the inner exception, and its message is
                // appended to the generic text.
                throw new ApplicationException("Flash calculation failed." + Environment.NewLine + e.Message, e);
            }

            // Replacing the values in out parameters (they seem to get erased by code above, easier to flipflop here
            nTempOut = nTempOutCopy;
            nGasMoleFraction = nGasMoleFractionCopy;
            nGasDensity = nGasDensityCopy;
            nGasMW = nGasMWCopy;
            nGasEnthalpy = nGasEnthalpyCopy;
            nLiquidMoleFraction = nLiquidMoleFractionCopy;
            nLiquidDensity = nLiquidDensityCopy;
            nLiquidMW = nLiquidMWCopy;
            nLiquidEnthalpy = nLiquidEnthalpyCopy;
            // Both arrays are written over nLiquidMoles.Length, so any gas entries beyond that
            // keep the caller's values.
            for (var i = 0; i < nLiquidMoles.Length; i++)
            {
                nLiquidMoles[i] = nLiquidMolesCopy[i];
                nGasMoles[i] = nGasMolesCopy[i];
            }
            // The second-to-last entry moves to the last slot and is then zeroed. With four
            // entries, index 2 is copied to index 3 and index 2 becomes 0.0. The gas array uses
            // the liquid length for both indexes.
            nLiquidMoles[nLiquidMoles.Length - 1] = nLiquidMolesCopy[nLiquidMoles.Length - 2];
            nGasMoles[nLiquidMoles.Length - 1] = nGasMolesCopy[nLiquidMoles.Length - 2];
            nLiquidMoles[nLiquidMoles.Length - 2] = 0.0;
            nGasMoles[nLiquidMoles.Length - 2] = 0.0;
        }

        /// <summary>
        /// Formats as "[a, b, c]"; an empty array gives "[]".
        /// </summary>
        private static string ArrayToString(Array thisArray)
        {
            var s = "[";
            foreach (var o in thisArray)
            {
                s += o + ", ";
            }
            s = s.TrimEnd(',', ' ');
            s += "]";

            return s;
        }

        /// <summary>
        /// Maps Dflash codes 0 to 8 to text, and any other code reports its number. Codes 6 and 7
        /// concern SG limits, while Flasher already caps gravity at 958.
        /// </summary>
        private static string GetFlashError(int nError)
        {
            string errorMessage;
            switch (nError)
            {
                case 0:
                    errorMessage = "No error";
                    break;
                case 1:
                    errorMessage = "Initial conditions above critical values";
                    break;
                case 2:
                    errorMessage = "Failure in Isothermal flash";
                    break;
                case 3:
                    errorMessage = "Pstart <= 0 (P not set)";
                    break;
                case 4:
                    errorMessage = "Failure in TP Flash Calc";
                    break;
                case 5:
                    errorMessage = "Failure in Isenthalpic flash";
                    break;
                case 6:
                    errorMessage = "Check SG value entered > 966";
                    break;
                case 7:
                    errorMessage = "Check SG value entered. <= 200";
                    break;
                case 8:
                    errorMessage = "Flash type asked for <1 or >4";
                    break;
                default:
                    errorMessage = "Unknown error number: " + nError;
                    break;
            }

            return "Error performing flash calculation." + Environment.NewLine + errorMessage + ".";
        }
    }
}
