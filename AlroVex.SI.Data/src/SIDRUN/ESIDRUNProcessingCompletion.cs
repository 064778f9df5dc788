/*
 * Turns a SIDRUN event descriptor into an exception whose message is readable text for a site. The
 * constructor finds the error-code entry whose code equals the descriptor's event code. It packs
 * the descriptor's present arguments into an array, then fills the entry's format string with
 * them, mapping many to leg names, turn designations or resource strings first. The result is
 * wrapped in a console template with the site name, completion class text and error code, unless
 * the entry's class is 2, where the message becomes empty. Codes with no entry get a generic
 * undefined-error message instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlroVex.SI.Resources;
using AlroVex.SI.Data;

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// Exception that reports how SIDRUN processing of an event ended; CompletionCode echoes the
    /// event code and CompletionClass comes from the matched error-code entry.
    /// </summary>
    public class ESIDRUNProcessingCompletion : ApplicationException
    {      
        protected string _message;
        /// <summary>
        /// Arguments in descriptor order with int.MaxValue slots dropped; filled before the message
        /// is built because the formatting indexes into it.
        /// </summary>
        protected Int32[] _arguments;
        /// <summary>
        /// Left at the enum's default value when no error-code entry matches the event code.
        /// </summary>
        protected enumSIResourcesSIDRUNCompletionClass _completionclass;
        public SIDRUNEventDescriptor descriptor;
        public Site site;
        /// <summary>
        /// Matching error-code entry; null when the event code has none, in which case neither the
        /// argument array nor the completion class is set.
        /// </summary>
        private Sidrun_error_code _ec;
        //================================================================================
        //
        // Constructor
        // 
        //================================================================================
        public ESIDRUNProcessingCompletion(SIDRUNEventDescriptor descriptor, Site site)
        {
            this.descriptor = descriptor;
            this.site = site;
            // FirstOrDefault takes the first entry with this code if several match, and yields
            // null if none does.
            _ec = SIResourceManager.SIDRUNErrorCodes.FirstOrDefault(i => i.Error_code == descriptor.event_code);
            if (_ec != null)
            {
                // Must run before BuildMessage, which counts and indexes _arguments; swapping the
                // two calls would leave the array null when it is read.
                BuildArgumentArray();
                // Can throw when the entry's declared argument count differs from the arguments
                // found, so construction itself fails for such descriptors.
                BuildMessage();
                // Error_class is cast directly, so its numeric values must line up with the enum's
                // members.
                _completionclass = (enumSIResourcesSIDRUNCompletionClass)(_ec.Error_class);
            }
            else
            {
                // Only the message is set on this path; _arguments stays null.
                _message = SIResourceManager.GetStringResource("stringExceptionUndefinedError");   
            }
        }

        public int CompletionCode
        {
            get { return descriptor.event_code; }
        }

        public enumSIResourcesSIDRUNCompletionClass CompletionClass { get { return _completionclass; } }

        public override string Message 
        {
            get { return _message; }
        }

        private void BuildMessage()
        {
            // An event with arg0 and arg1 set and the other slots at int.MaxValue yields two
            // arguments, so an entry declaring three throws here before any indexing.
            if (_ec.Num_arguments != _arguments.Count ())  
            {
                throw new Exception(SIResourceManager.GetStringResource("stringExceptionInvalidNumberArgs"));
            }
            // The event code is read as a processing completion code; each group of cases below
            // expects its own argument layout.
            enumSIProcessingCompletionCodes codetype = (enumSIProcessingCompletionCodes)CompletionCode;
            switch (codetype)
            {
                // These codes take one argument, a leg index shown by its leg name.
                case enumSIProcessingCompletionCodes.Error_201:
                case enumSIProcessingCompletionCodes.Error_214:
                case enumSIProcessingCompletionCodes.Error_215:
                case enumSIProcessingCompletionCodes.Error_220:
                case enumSIProcessingCompletionCodes.Error_221:
                case enumSIProcessingCompletionCodes.Error_225:
                case enumSIProcessingCompletionCodes.Error_226:
                case enumSIProcessingCompletionCodes.Error_227:
                case enumSIProcessingCompletionCodes.Error_228:
                case enumSIProcessingCompletionCodes.Error_229:
                case enumSIProcessingCompletionCodes.Error_234:
                case enumSIProcessingCompletionCodes.Error_235:
                case enumSIProcessingCompletionCodes.Error_251:
                case enumSIProcessingCompletionCodes.Error_257:
                    _message = String.Format(_ec.ErrorString, Leg.GetLegName(_arguments[0]));
                    break;
                // Arguments are a leg, a number shown as is, and a turn designation; for example
                // [2, 5, 1] becomes the name of leg 2, the number 5 and the long turn string for
                // 1.
                case enumSIProcessingCompletionCodes.Error_202:
                    _message = String.Format(_ec.ErrorString,
                        Leg.GetLegName(_arguments[0]),  _arguments[1] , Movement_vehicle_ltr.GetTurnDesignationLongString(_arguments[2]));
                    break;
                case enumSIProcessingCompletionCodes.Error_204:
                case enumSIProcessingCompletionCodes.Error_205:
                case enumSIProcessingCompletionCodes.Error_266:
                    _message = String.Format(_ec.ErrorString,
                        Leg.GetLegName(_arguments[0]), Movement_vehicle_ltr.GetTurnDesignationLongString(_arguments[1]));
                    break;
                // The second argument picks a movement description resource by being appended to
                // the key prefix, so the value 4 looks up enumSIMovementDescription_4.
                case enumSIProcessingCompletionCodes.Error_206:
                case enumSIProcessingCompletionCodes.Error_207:
                case enumSIProcessingCompletionCodes.Error_208:
                case enumSIProcessingCompletionCodes.Error_209:
                case enumSIProcessingCompletionCodes.Error_210:
                case enumSIProcessingCompletionCodes.Error_211:
                case enumSIProcessingCompletionCodes.Error_212:
                case enumSIProcessingCompletionCodes.Error_222:
                case enumSIProcessingCompletionCodes.Error_240:
                case enumSIProcessingCompletionCodes.Error_241:
                case enumSIProcessingCompletionCodes.Error_244:
                case enumSIProcessingCompletionCodes.Error_247:
                case enumSIProcessingCompletionCodes.Error_248:
                case enumSIProcessingCompletionCodes.Error_249:
                case enumSIProcessingCompletionCodes.Error_255:
                case enumSIProcessingCompletionCodes.Error_264:
                case enumSIProcessingCompletionCodes.Error_265:
                case enumSIProcessingCompletionCodes.Error_505:
                case enumSIProcessingCompletionCodes.Error_507:
                case enumSIProcessingCompletionCodes.Error_508:
                case enumSIProcessingCompletionCodes.Error_509:
                case enumSIProcessingCompletionCodes.Error_510:
                    _message = String.Format(_ec.ErrorString,
                     Leg.GetLegName(_arguments[0]), SIResourceManager.GetStringResource(String.Format("enumSIMovementDescription_{0}", _arguments[1])));
                    break;
                case enumSIProcessingCompletionCodes.Error_203:
                case enumSIProcessingCompletionCodes.Error_216:
                case enumSIProcessingCompletionCodes.Error_217:
                case enumSIProcessingCompletionCodes.Error_218:
                case enumSIProcessingCompletionCodes.Error_219:
                case enumSIProcessingCompletionCodes.Error_512:
                    _message = String.Format(_ec.ErrorString,
                     Leg.GetLegName(_arguments[0]), _arguments[1]);
                    break;
                case enumSIProcessingCompletionCodes.Error_224:
                    _message = String.Format(_ec.ErrorString,
                     Leg.GetLegName(_arguments[0]), _arguments[1]);
                    break;
                // Both arguments are leg indices, each shown by its leg name.
                case enumSIProcessingCompletionCodes.Error_239:
                    _message = String.Format(_ec.ErrorString,
                     Leg.GetLegName(_arguments[0]), Leg.GetLegName(_arguments[1]));
                    break;
                // A single raw number with no lookup.
                case enumSIProcessingCompletionCodes.Error_242:
                case enumSIProcessingCompletionCodes.Error_243:
                case enumSIProcessingCompletionCodes.Error_256:
                case enumSIProcessingCompletionCodes.Error_511:
                    _message = String.Format(_ec.ErrorString, _arguments[0]);
                    break;
                // A leg, two movement descriptions, then a raw number from the fourth slot.
                case enumSIProcessingCompletionCodes.Error_504:
                    _message = String.Format(_ec.ErrorString,
                        Leg.GetLegName(_arguments[0]),
                        SIResourceManager.GetStringResource(String.Format("enumSIMovementDescription_{0}", _arguments[1])),
                        SIResourceManager.GetStringResource(String.Format("enumSIMovementDescription_{0}", _arguments[2])),
                        _arguments[3]);
                    break;
                // Reads all five descriptor slots, so every argument must be present.
                case enumSIProcessingCompletionCodes.Error_246:
                    _message = String.Format(_ec.ErrorString,
                        Leg.GetLegName(_arguments[0]), 
                        SIResourceManager.GetStringResource(String.Format("enumSIMovementDescription_{0}", _arguments[1])),
                        _arguments[2],
                        _arguments[3],
                        _arguments[4]);
                    break;
                case enumSIProcessingCompletionCodes.Error_245:
                case enumSIProcessingCompletionCodes.Error_506:
                    _message = String.Format(_ec.ErrorString,
                        Leg.GetLegName(_arguments[0]),
                        SIResourceManager.GetStringResource(String.Format("enumSIMovementDescription_{0}", _arguments[1])),
                        _arguments[2]);
                    break;
                // A single argument picks an enumBlankRed_ resource by its value.
                case enumSIProcessingCompletionCodes.Error_259:
                case enumSIProcessingCompletionCodes.Error_260:
                case enumSIProcessingCompletionCodes.Error_261:
                case enumSIProcessingCompletionCodes.Error_262:
                    _message = String.Format(_ec.ErrorString,
                        SIResourceManager.GetStringResource(String.Format("enumBlankRed_{0}", _arguments[0])));
                    break;
                // Other codes use the entry's string unformatted, so any placeholders in it stay
                // as literal text.
                default:
                    _message = _ec == null ? String.Empty : _ec.ErrorString;
                    break;
            }
            // Class 2 entries end with an empty message; every other class is wrapped with the
            // site name, class text and code around the formatted text.
            _message = _ec.Error_class != 2 ? 
                String.Format(SIResourceManager.GetStringResource("stringConsoleSIDRUNEventMessageErrorTemplate"), 
                site.Name,
                _ec.CompletionClassString, 
                _ec.Error_code, 
                _message) 
                : String.Empty;
        }

        private void BuildArgumentArray()
        {
            List<int> arguments = new List<int>();
            // Codes of 1 or less collect no arguments, so their entries must declare zero to pass
            // the count check.
            if (CompletionCode > 1)
            {
                // int.MaxValue marks an unused slot; dropping it shifts later arguments down, so
                // arg0 = 3, arg1 unused and arg2 = 7 give [3, 7], and the formats then read 7 as
                // the second argument.
                if (descriptor.arg0 != int.MaxValue)
                {
                    arguments.Add(descriptor.arg0);
                }
                if (descriptor.arg1 != int.MaxValue)
                {
                    arguments.Add(descriptor.arg1);
                }
                if (descriptor.arg2 != int.MaxValue)
                {
                    arguments.Add(descriptor.arg2);
                }
                if (descriptor.arg3 != int.MaxValue)
                {
                    arguments.Add(descriptor.arg3);
                }
                if (descriptor.arg4 != int.MaxValue)
                {
                    arguments.Add(descriptor.arg4);
                }
            }
            _arguments = arguments.ToArray(); 
        }
    }
}
