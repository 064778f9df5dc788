/*
 * Exposes a site's model settings, drawn from a Site_modelsetting and the roundabout and NCHRP572
 * objects nested under it. Assigning InternalModelSetting resolves the two nested objects once and
 * caches them. The base properties then forward to Site_modelsetting directly. The roundabout and
 * NCHRP properties check their cached object: when it is absent, reads return 0 or false and
 * writes are ignored. SetSite only supplies the back-reference that Site returns.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("831F679B-3596-4230-8875-CD150B230D45")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIModelSetting : ISIAPIModelSetting
    {
        /// <summary>
        /// Required by the base properties, which dereference it without a null check.
        /// </summary>
        private Site_modelsetting _internalModelSetting;
        /// <summary>
        /// Cached from ModelSettingsRoundabout at assignment; null when either the setting or its
        /// roundabout part is null.
        /// </summary>
        private Site_modelsettings_roundabout _internalModelSettingRou;
        /// <summary>
        /// Cached one level deeper; null whenever _internalModelSettingRou is null.
        /// </summary>
        private Site_modelsettings_roundabout_nchrp572 
                        _internalModelSettingRouNCHRP;
        private SIAPISite _apiSite;

        internal Site_modelsetting InternalModelSetting
        {
            get
            {
                return _internalModelSetting;
            }
            set
            {
                _internalModelSetting = value;
                // Chained null checks: a null setting gives two null caches, and a setting with no
                // roundabout part gives null for both caches. The caches are not refreshed if the
                // nested objects are later replaced inside Site_modelsetting, so this property
                // must be assigned again to pick up new ones.
                _internalModelSettingRou = _internalModelSetting == 
                        null ? null : _internalModelSetting.ModelSettingsRoundabout;
                _internalModelSettingRouNCHRP = _internalModelSettingRou ==
                        null ? null : _internalModelSettingRou.ModelSettingsRoundaboutNCHRP572;
            }
        }

        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
        }

        // default interface

        public ISIAPISite Site
        {
            get
            {
                return _apiSite;
            }
        }

        /// <summary>
        /// The API names differ from the record's: LOS_Method maps to Level_of_service_method, and
        /// LOS_Target to Level_of_service_target.
        /// </summary>
        public int LOS_Method
        {
            // Throws NullReferenceException when InternalModelSetting has not been set, unlike the
            // roundabout properties below.
            get
            {
                return _internalModelSetting.Level_of_service_method;
            }
            set
            {
                _internalModelSetting.Level_of_service_method = value;
            }
        }

        public int LOS_Target
        {
            get
            {
                return _internalModelSetting.Level_of_service_target;
            }
            set
            {
                _internalModelSetting.Level_of_service_target = value;
            }
        }

        public int Performance_Measure
        {
            get
            {
                return _internalModelSetting.Performance_measure;
            }
            set
            {
                _internalModelSetting.Performance_measure = value;
            }
        }

        public int Percentile_Queue
        {
            get
            {
                return _internalModelSetting.Percentile_queue;
            }
            set
            {
                _internalModelSetting.Percentile_queue = value;
            }
        }

        public int Hours_per_Year
        {
            get
            {
                return _internalModelSetting.Hours_per_year;
            }
            set
            {
                _internalModelSetting.Hours_per_year = value;
            }
        }

        public int Gap_Acceptance_HVMethod
        {
            get
            {
                return _internalModelSetting.Gap_acceptance_hvmethod;
            }
            set
            {
                _internalModelSetting.Gap_acceptance_hvmethod = value;
            }
        }

        public int Gap_Acceptance_Capacity
        {
            get
            {
                return _internalModelSetting.Gap_acceptance_capacity;
            }
            set
            {
                _internalModelSetting.Gap_acceptance_capacity = value;
            }
        }

        public int Rou_Capacity_Model
        {
            get
            {
                // Returns 0 when there are no roundabout settings, so callers cannot tell that
                // case from a stored 0.
                if (_internalModelSettingRou != null)
                    return _internalModelSettingRou.Capacity_model;
                else 
                    return 0;
            }
            set
            {
                // Without roundabout settings the write is dropped without error, and a later read
                // returns 0.
                if (_internalModelSettingRou != null)
                    _internalModelSettingRou.Capacity_model = value;
            }
        }

        public int Rou_LOS_Method
        {
            get
            {
                if (_internalModelSettingRou != null)
                    return _internalModelSettingRou.Los_method;
                else 
                    return 0;
            }
            set
            {
                if (_internalModelSettingRou != null)
                    _internalModelSettingRou.Los_method = value;
            }
        }

        public bool NCHRP_Include_OD_Effects
        {
            get
            {
                // Short-circuits to false when the NCHRP object is missing; otherwise returns its
                // stored flag.
                return _internalModelSettingRouNCHRP != null &&
                    _internalModelSettingRouNCHRP.Include_od_pattern_effects;
            }
            set
            {
                if (_internalModelSettingRouNCHRP != null)
                    _internalModelSettingRouNCHRP.Include_od_pattern_effects = value;
            }
        }

        public float NCHRP_Factor_Param_A
        {
            get
            {
                // Same fallback as the roundabout codes: without an NCHRP object, setting 1.5 and
                // then reading back still gives 0.
                if (_internalModelSettingRouNCHRP != null)
                    return _internalModelSettingRouNCHRP.Factor_param_a;
                else
                    return 0;
            }
            set
            {
                if (_internalModelSettingRouNCHRP != null)
                    _internalModelSettingRouNCHRP.Factor_param_a = value;
            }
       }

        public float NCHRP_Factor_Param_B
        {
            get
            {
                if (_internalModelSettingRouNCHRP != null)
                    return _internalModelSettingRouNCHRP.Factor_param_b;
                else
                    return 0;
            }
            set
            {
                // Mirrors NCHRP_Factor_Param_A: the write is ignored when the NCHRP object is
                // missing.
                if (_internalModelSettingRouNCHRP != null)
                    _internalModelSettingRouNCHRP.Factor_param_b = value;
            }
        }
    }
}
