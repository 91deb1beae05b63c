/*
 * Models achievements as sets of conditions on named numeric properties and measures how close
 * each one is to being met. Each Property registers itself by name and copies its value into the
 * save manager's property data. An Achievement joins the shared items list when it gets its first
 * PropertyCheck. Each check compares one property with a target, giving a pass/fail answer and a
 * 0-to-1 progress figure that the achievement averages. Properties must be constructed before
 * LoadProperties restores their saved values.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Achievements
{
    public class Achievement
    {

        public string name;
        public string id_IOS;
        public string id_android;

        public List<PropertyCheck> propChecks;

        public string[] properties;

        public bool isUnlocked;

        /// <summary>
        /// Starts locked and with no checks, and stays out of items until AddPropertyCheck is first
        /// called; name is not set here.
        /// </summary>
        public Achievement(string iosID, string androidID = "")
        {

            id_IOS = iosID;
            id_android = androidID;

            isUnlocked = false;
            propChecks = new List<PropertyCheck>();
        }

        /// <summary>
        /// Shared registry searched by the two ID lookups, so it holds only achievements that have
        /// at least one check.
        /// </summary>
        public static List<Achievement> items = new List<Achievement>();

        /// <summary>
        /// Returns this so checks can be chained. The first call adds the achievement to items.
        /// </summary>
        public Achievement AddPropertyCheck(Property prop, int completeValue, PropertyActivationValue activation)
        {

            PropertyCheck newCheck = new PropertyCheck(prop, completeValue, activation);

            propChecks.Add(newCheck);

            if (!items.Contains(this))
            {
                items.Add(this);
            }

            return this;
        }

        /// <summary>
        /// Averages the progress of all checks, e.g. checks at 0.5 and 1 give 0.75.
        /// </summary>
        public float GetPercetageDone()
        {
            float percentageDone = 0;


            for (int i = 0; i < propChecks.Count; i++)
            {

                percentageDone += propChecks[i].GetPercentageDone();
            }

            // With no checks the result is 0 rather than a division by zero.
            return propChecks.Count > 0 ? percentageDone / propChecks.Count : 0;

        }

        /// <summary>
        /// Returns the first match in insertion order.
        /// </summary>
        public static bool TryToGetAchivementWithID_IOS(string iosID, out Achievement theAchievement)
        {

            for (int i = 0; i < items.Count; i++)
            {

                if (items[i].id_IOS == iosID)
                {
                    theAchievement = items[i];
                    return true;
                }

            }

            theAchievement = null;
            return false;
        }

        public static bool TryToGetAchivementWithID_Android(string androidID, out Achievement theAchievement)
        {

            for (int i = 0; i < items.Count; i++)
            {

                if (items[i].id_android == androidID)
                {
                    theAchievement = items[i];
                    return true;
                }

            }

            theAchievement = null;
            return false;
        }

    }

    public class PropertyCheck
    {

        public Property property;

        public float completeValue;

        public PropertyActivationValue activation;

        public PropertyCheck(Property theProp, float theCompleteValue, PropertyActivationValue theActivation)
        {

            property = theProp;


            completeValue = theCompleteValue;

            activation = theActivation;
        }

        public bool IsActive()
        {
            bool isActive = false;

            switch (activation)
            {
                case PropertyActivationValue.GREATER_THAN:
                    isActive = property.value > completeValue;
                    break;
                case PropertyActivationValue.EQUALS_TO:
                    // Equality uses a 0.1 tolerance because values are floats, e.g. value 4.95
                    // against target 5 differs by 0.05 and counts as met.
                    isActive = Mathf.Abs(property.value - completeValue) < 0.1f;
                    break;
                case PropertyActivationValue.LESS_THAN:
                    isActive = property.value < completeValue;
                    break;
                default:
                    break;
            }

            return isActive;
        }

        public float GetPercentageDone()
        {
            float percentageDone = 0;

            switch (activation)
            {
                case PropertyActivationValue.GREATER_THAN:
                    // Progress grows linearly toward the target, e.g. value 30 against target 60
                    // gives 0.5, and value 80 gives 1.33, which the clamp below turns into 1.
                    percentageDone = property.value / completeValue;
                    break;
                case PropertyActivationValue.EQUALS_TO:
                    // EQUALS_TO and LESS_THAN have no partial progress: they report either 0 or 1.
                    percentageDone = Mathf.Abs(property.value - completeValue) < 0.1f ? 1 : 0;
                    break;
                case PropertyActivationValue.LESS_THAN:
                    percentageDone = property.value < completeValue ? 1 : 0;
                    break;
                default:
                    break;
            }

            return Mathf.Clamp01(percentageDone);

        }

    }

    public enum PropertyActivationValue
    {
        GREATER_THAN,
        LESS_THAN,
        EQUALS_TO
    }

    public class Property
    {

        public string name;
        public PropertyActivationValue activationProperty;


        /// <summary>
        /// Keyed by property name; the constructor adds to it, so each name can be used only once.
        /// </summary>
        public static Dictionary<string, Property> items = new Dictionary<string, Property>();

        /// <summary>
        /// The live value starts at 0; initialValue is only used for the saved entry created in the
        /// constructor.
        /// </summary>
        public float value = 0;

        public float initialValue;

        public Property(string theName, float theInitialValue)
        {
            this.name = theName;


            initialValue = theInitialValue;

            // Dictionary.Add throws ArgumentException if a property with the same name already
            // exists.
            items.Add(name, this);

            MonoSingleton<SaveLoadManager>.Instance.propertyData.Add(name, initialValue);
        }

        public void SetValue(float newValue)
        {
            value = newValue;

            // Keeps the saved data in step with every change; this does not check achievements by
            // itself.
            MonoSingleton<SaveLoadManager>.Instance.propertyData[name] = value;

        }

        public static void LoadProperties()
        {
            foreach (KeyValuePair<string, Property> prop in items)
            {
                // Properties with no saved entry keep their current value.
                if (MonoSingleton<SaveLoadManager>.Instance.propertyData.ContainsKey(prop.Value.name))
                {

                    prop.Value.SetValue(MonoSingleton<SaveLoadManager>.Instance.propertyData[prop.Key]);

                }
            }

            // Runs after all saved values are restored, so achievements are judged on the loaded
            // state.
            MonoSingleton<AchievementManager>.Instance.UnlockNewlyEarnedAchievements();

        }

    }

}
