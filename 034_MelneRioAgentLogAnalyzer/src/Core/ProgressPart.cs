using System;

namespace MelneRio.Agent.LogAnalyzer.Core;

/// <summary>
/// One part of a job's overall progress: values 0..1 reported to it go to the overall progress as
/// offset + value * ratio.
/// </summary>
public class ProgressPart : IProgress<float>
{
    private readonly IProgress<float> _progress;
    private float _offset;
    private float _ratio;

    public ProgressPart(IProgress<float> progress, float offset = 0, float ratio = 1)
    {
        _progress = progress;
        SetRatio(offset, ratio);
    }

    public void SetRatio(float offset, float ratio)
    {
        _offset = offset;
        _ratio = ratio;
    }

    public void SetValue(float value) => Report(value);

    public void Report(float value) => _progress?.Report(_offset + Math.Clamp(value, 0f, 1f) * _ratio);
}
