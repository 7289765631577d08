/*
 * Declares the operations behaviour trees can call, grouped by topic: blackboard values, scene,
 * map and board navigation, a neural network, a confidence level, targeting, a Markov model,
 * movement, UI and sound. Return types split the methods into bool checks, void actions, and
 * IEnumerator<NodeResult> routines that yield results over time. Blackboard arguments come as
 * typed ReactVariableProxy wrappers rather than raw values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace React
{
    [ReactExpose]
    internal interface IBlackboardOperations
    {
        void SetFlag(ReactVariableProxy<ReactBool> variable, bool value);
        bool GetFlag(ReactVariableProxy<ReactBool> variable);
        bool FlagEquals(ReactVariableProxy<ReactBool> variable, bool value);
        /// <summary>
        /// Compares two proxied flags with each other, unlike FlagEquals, which compares against a
        /// constant.
        /// </summary>
        bool FlagAreEquals(ReactVariableProxy<ReactBool> variable, ReactVariableProxy<ReactBool> value);
        void SetNumber(ReactVariableProxy<ReactFloat> variable, float value);
        void SetInt(ReactVariableProxy<ReactInt> variable, int value);
        void AddNumber(ReactVariableProxy<ReactFloat> variable, float value);
        void AddInt(ReactVariableProxy<ReactInt> variable, int value);
        void MultiplyNumber(ReactVariableProxy<ReactFloat> variable, float value);
        bool NumberEquals(ReactVariableProxy<ReactFloat> variable, float value);
        bool NumbersAreEquals(ReactVariableProxy<ReactFloat> variable, ReactVariableProxy<ReactFloat> value);
        bool NumberLessThan(ReactVariableProxy<ReactFloat> variable, float value);
        bool NumberLessThanOrEqualTo(ReactVariableProxy<ReactFloat> variable, float value);
        bool NumberGreaterThan(ReactVariableProxy<ReactFloat> variable, float value);
        bool NumberGreaterThanOrEqualTo(ReactVariableProxy<ReactFloat> variable, float value);
        /// <summary>
        /// Takes a delta besides the value, so the number is compared within a tolerance.
        /// </summary>
        bool NumberNear(ReactVariableProxy<ReactFloat> variable, float value, float delta);
        void SetString(ReactVariableProxy<ReactString> variable, string value);
        bool StringEquals(ReactVariableProxy<ReactString> variable, string value);
        bool StringsAreEquals(ReactVariableProxy<ReactString> variable, ReactVariableProxy<ReactString> value);
        void SetPosition(ReactVariableProxy<ReactVector3> variable, Vector3 value);
        bool PositionEquals(ReactVariableProxy<ReactVector3> variable, Vector3 value);
        bool PositionAreEquals(ReactVariableProxy<ReactVector3> variable, ReactVariableProxy<ReactVector3> value);
    }

    [ReactExpose]
    internal interface IBoardNavigator
    {
        IEnumerator<NodeResult> PlayLevel();
    }

    [ReactExpose]
    internal interface ISceneNavigator
    {
        IEnumerator<NodeResult> LoadScene(SceneTypeEnum sceneEnum);
        bool CurrentSceneEquals(SceneTypeEnum scene);
    }

    [ReactExpose]
    internal interface IMapNavigator
    {
        IEnumerator<NodeResult> UnlockLevel(ReactVariableProxy<ReactInt> levelOrdinal);
        IEnumerator<NodeResult> OpenLevel(ReactVariableProxy<ReactInt> levelOrdinal);
        IEnumerator<NodeResult> OpenLevelReplayable(ReactVariableProxy<ReactInt> levelOrdinal);
        /// <summary>
        /// Callers may omit the override, which then defaults to 0; the same holds for
        /// SetInitialLevelOrdinal.
        /// </summary>
        void SetLevelCount(int editorOverrideMaxOrdinal = 0);
        void SetInitialLevelOrdinal(int editorOverrideInitialOrdinal = 0);
    }

    [ReactExpose]
    internal interface INeuralNetwork
    {
        void SetInput(int index, float value);
        void SetOutput(int index, float value);
        float GetOutput(int index);
        bool OutputNear(int index, float value, float maxDelta);
        void AddTrainingData();
        /// <summary>
        /// Overload that takes explicit input and expected output arrays in double precision, while
        /// SetInput and SetOutput use float.
        /// </summary>
        void AddTrainingData(double[] inputs, double[] expectedOutput);
        /// <summary>
        /// Called without arguments, training runs 10000 iterations with N at 0.5 and M at 0.1.
        /// </summary>
        void Train(int iterations = 10000, double N = 0.5, double M = 0.1);
    }

    [ReactExpose]
    internal interface IConfidence
    {
        void Increase();
        void Decrease();
        void Double();
        void Halve();
        bool LessThan(int level);
        bool GreaterThan(int level);
        IEnumerator<NodeResult> WaitTillAbove(int level, float variance);
    }

    [ReactExpose]
    internal interface ITargetSystem
    {
        bool CanSeeTarget(float range);
        bool FindTargets(string tag, float range);
        bool ChooseFurthestTarget();
        bool ChooseClosestTarget();
        bool ChooseRandomTarget();
        bool TargetIsCloserThan(float distance);
        bool TargetIsFurtherThan(float distance);
        bool HaveTarget();
    }

    [ReactExpose]
    internal interface IMarkovModel
    {
        void Clear();
        void PushState(StateSpace state);
        /// <summary>
        /// StateSpace keys are the seven letters A to G declared in React.cs.
        /// </summary>
        bool NextProbableStateIs(StateSpace key);
    }

    [ReactExpose]
    internal interface INavigator
    {
        void SetSpeed(float speed);
        void SetAccel(float accel);
        void Move(Vector3 offset);
        IEnumerator<NodeResult> Wander(float maxDistance);
        IEnumerator<NodeResult> MoveTowardsTarget(float arrivalThreshold);
    }


    [ReactExpose]
    internal interface IUINavigator
    {
        void CloseDialog(string dialogName);
    }

    /// <summary>
    /// Unlike every other interface here, this one carries no ReactExpose attribute.
    /// </summary>
    internal interface ISound
    {
        void EnableSoundBank(string name);
        void Play(string name);
    }
}
