global using static LibRecomp.ARM9.Recomp;
global using static NTRModern.ARM9.Memory;
global using static NTRModern.ARM9.Scheduler;
global using LibRecomp.ARM9;
global using NTRModern.ARM9;
global using instrfunc = System.Action<LibRecomp.RecompContext>;
