/*
 * Runs a Thumb routine that pushes R4 and LR, keeps the incoming R0 in R4, passes that value in R0
 * first to FUN_020C4FE8 and then to FUN_0205799C, and returns it in R0 after popping R4 and the
 * return address. Each call sits between PushActiveCall and PopActiveCall, with a resume label
 * after it so a pending resume can re-enter right after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020C6F14(RecompContext ctx)
            {
Recomp.NoteEntry(34369300);
                // The entry return address with its Thumb bit cleared is kept to check the popped
                // return address at the end.
                uint lr = ctx.R14 & ~1u;
                // A pending resume skips the prologue, because the stack frame was built during
                // the earlier run.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34369308))
                        goto resume_34369308;
                    if (Recomp.TakePendingResume(34369314))
                        goto resume_34369314;
                }
Scheduler.Cycles += CPUTiming.FetchCycles(34369280u, 4, true);
                Recomp.NoteBlock(ctx, 34369300u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34369300u);
uint r133630236;
r133630236 = ctx.R13;
uint r133630240;
// Pushes two words: R4 at SP-8 and LR at SP-4; SP moves only after both stores.
r133630240 = r133630236 - 8;
Memory.Write32(r133630240, ctx.R4);
uint r143630276;
r143630276 = ctx.R14;
Memory.Write32(r133630240 + 4, r143630276);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r133630240, 2, true);
ctx.R13 = r133630236 - 8;
uint r03630342;
r03630342 = ctx.R0;
uint reloc3630358;
reloc3630358 = 0;
uint add3630358;
// Adding zero copies R0 while setting N and Z; C and V always come out false.
add3630358 = r03630342 + reloc3630358;
ctx.N = (int)add3630358 < 0;
ctx.Z = add3630358 == 0;
ctx.C = add3630358 < r03630342;
ctx.V = ((r03630342 ^ add3630358) & (reloc3630358 ^ add3630358) & 0x80000000) != 0;
ctx.R4 = add3630358;
Scheduler.Cycles += CPUTiming.JumpCycles(34361320u, true);
// The return address is the resume point plus one, its set low bit marking Thumb state.
ctx.R14 = 34369309u;
Recomp.PushActiveCall(34369308u);
FUN_020C4FE8(ctx);
Recomp.PopActiveCall();
// During an unwind that does not target this frame, return at once without popping the frame.
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34369308u)) {
return;
}
resume_34369308:
Scheduler.Cycles += CPUTiming.FetchCycles(34369280u, 2, true) + CPUTiming.FetchCycles(34369312u, 1, true);
uint r43630347;
r43630347 = ctx.R4;
uint reloc3630350;
reloc3630350 = 0;
uint add3630350;
add3630350 = r43630347 + reloc3630350;
ctx.N = (int)add3630350 < 0;
ctx.Z = add3630350 == 0;
ctx.C = add3630350 < r43630347;
ctx.V = ((r43630347 ^ add3630350) & (reloc3630350 ^ add3630350) & 0x80000000) != 0;
ctx.R0 = add3630350;
Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
ctx.R14 = 34369315u;
Recomp.PushActiveCall(34369314u);
FUN_0205799C(ctx);
Recomp.PopActiveCall();
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34369314u)) {
return;
}
resume_34369314:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34369312u, 2, true);
uint r43630402;
r43630402 = ctx.R4;
uint reloc3630405;
reloc3630405 = 0;
uint add3630405;
add3630405 = r43630402 + reloc3630405;
ctx.N = (int)add3630405 < 0;
ctx.Z = add3630405 == 0;
ctx.C = add3630405 < r43630402;
ctx.V = ((r43630402 ^ add3630405) & (reloc3630405 ^ add3630405) & 0x80000000) != 0;
// R0 again gets the saved argument, so the caller receives its own input back.
ctx.R0 = add3630405;
uint r133630414;
r133630414 = ctx.R13;
uint addr3630422 = r133630414;
ctx.R4 = Memory.Read32(addr3630422);
uint r143630344 = Memory.Read32(addr3630422 + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3630422, 2, false);
ctx.R13 = r133630414 + 8;
Scheduler.Cycles += CPUTiming.JumpCycles(r143630344, (r143630344 & 1) != 0);
// A return target other than the entry LR raises JumpError if it lies inside this function, and
// otherwise goes through IndirectJump and TailJump.
if (((r143630344 & ~1u) != lr))
{
if (((r143630344 & ~1u) >= 34369302u) && ((r143630344 & ~1u) < 34369318u))
{
throw Recomp.JumpError("FUN_020C6F14", 34369316u, r143630344);
}
uint saved3630401 = ctx.R14;
Recomp.IndirectJump(ctx, r143630344);
Recomp.TailJump(ctx, saved3630401, lr);
}
// Copies bit 0 of the return address into the CPSR T bit, which is bit 5.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (r143630344 & 1u) << 5, 0xFF);
            }
        }
    }
}
