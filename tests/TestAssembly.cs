// Windows Forms under Mono keeps one message-loop state per process: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
