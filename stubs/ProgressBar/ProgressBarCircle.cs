// Replaces a third-party circular progress bar asset (outside code): it works as ProgressBar does.
public class ProgressBarCircle : ProgressBar
{
}
