/*
 * Saves R4 and the return address on the emulated stack, keeps the incoming R0 pointer in R4 and
 * stores zero to the address held at offset 36 of that pointer. It then calls FUN_020250AC and
 * FUN_0205799C in turn, with the same pointer in R0 for each, and returns that pointer in R0. Both
 * call sites are also resume points. On entry, a pending resume at 0x0203B9F6 or 0x0203B9FC jumps
 * straight past the matching call. After each call, an unwind that TryResumeAt rejects leaves at
 * once. Cycles are charged to Scheduler.Cycles throughout.
 */
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0203B9E8(RecompContext ctx) //0203B9E8
            {
                Recomp.NoteEntry(0x0203B9E8);
                // Keeps the caller's return address with the Thumb bit cleared, so the popped
                // address at the end can be compared with it; only a match takes the plain exit.
                uint FUN_0203B9E8_ret = ctx.R14 & ~1u;
                // When TakePendingResume accepts a return site, control skips the prologue and the
                // matching call, so nothing is pushed again and R4 is used as it stands in ctx.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203B9F6))
                        goto L_0203B9F6;
                    if (Recomp.TakePendingResume(0x0203B9FC))
                        goto L_0203B9FC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B9E0, 7, true);
                Recomp.NoteBlock(ctx, 0x0203B9E8);
                // Pending events run as soon as the charged cycles reach NextEvent, before this
                // block touches memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203B9E8);
                uint _0203B9E8_sp = ctx.R13;
                uint _0203B9E8_ea = _0203B9E8_sp - 8u;
                // R4 goes to SP-8 and the return address to SP-4; the pop at the end reads them
                // back from the same two slots.
                Memory.Write32(_0203B9E8_ea, ctx.R4);
                Memory.Write32(_0203B9E8_ea + 4, ctx.R14);
                // The two-word store earns a sequential-access saving, so the cycle count is
                // reduced here rather than raised.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203B9E8_ea, 2, true);
                ctx.R13 = _0203B9E8_sp - 8u;
                // Copying R0 into R4 through an add of zero updates C and V like a flag-setting
                // add, and both always come out false because adding zero can neither carry nor
                // overflow; N and Z come from the zero loaded just below.
                uint _0203B9E8_t0 = ctx.R0;
                uint _0203B9E8_t1 = 0u;
                uint _0203B9E8_t2 = _0203B9E8_t0 + _0203B9E8_t1;
                ctx.C = _0203B9E8_t2 < _0203B9E8_t0;
                ctx.V = (int)((_0203B9E8_t0 ^ _0203B9E8_t2) & (_0203B9E8_t1 ^ _0203B9E8_t2)) < 0;
                ctx.R4 = _0203B9E8_t2;
                // R1 takes the pointer stored at offset 36 of the object; the zero in R2 is
                // written to the address R1 names, not to the object itself.
                ctx.R1 = Loads.Word(ctx.R4 + 36u);
                uint _0203B9E8_n0 = 0u;
                ctx.N = (int)_0203B9E8_n0 < 0;
                ctx.Z = _0203B9E8_n0 == 0u;
                ctx.R2 = _0203B9E8_n0;
                Memory.Write32(ctx.R1, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
                // The odd return address marks a Thumb return, while PushActiveCall, TryResumeAt
                // and the label below use the even form 0x0203B9F6.
                ctx.R14 = 0x0203B9F7;
                Recomp.PushActiveCall(0x0203B9F6);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                // If an unwind is still under way and this site is not its target, the function
                // returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B9F6)) return;
                L_0203B9F6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B9E0, 3, true);
                // R0 receives the saved pointer again for the second call; N and Z follow its
                // value and C and V are false.
                uint _0203B9E8_t3 = ctx.R4;
                uint _0203B9E8_t4 = 0u;
                uint _0203B9E8_t5 = _0203B9E8_t3 + _0203B9E8_t4;
                ctx.N = (int)_0203B9E8_t5 < 0;
                ctx.Z = _0203B9E8_t5 == 0u;
                ctx.C = _0203B9E8_t5 < _0203B9E8_t3;
                ctx.V = (int)((_0203B9E8_t3 ^ _0203B9E8_t5) & (_0203B9E8_t4 ^ _0203B9E8_t5)) < 0;
                ctx.R0 = _0203B9E8_t5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x0203B9FD;
                Recomp.PushActiveCall(0x0203B9FC);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B9FC)) return;
                L_0203B9FC:
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x0203B9E0, 2, true);
                // R0 ends as the saved pointer, which is the return value, and the pop below then
                // restores R4 and fetches the return address.
                uint _0203B9E8_t292 = ctx.R4;
                uint _0203B9E8_t293 = 0u;
                uint _0203B9E8_t294 = _0203B9E8_t292 + _0203B9E8_t293;
                ctx.N = (int)_0203B9E8_t294 < 0;
                ctx.Z = _0203B9E8_t294 == 0u;
                ctx.C = _0203B9E8_t294 < _0203B9E8_t292;
                ctx.V = (int)((_0203B9E8_t292 ^ _0203B9E8_t294) & (_0203B9E8_t293 ^ _0203B9E8_t294)) < 0;
                ctx.R0 = _0203B9E8_t294;
                uint _0203B9E8_sp_1 = ctx.R13;
                uint _0203B9E8_ea_1 = _0203B9E8_sp_1;
                ctx.R4 = Memory.Read32(_0203B9E8_ea_1);
                uint _0203B9E8_ret_1 = Memory.Read32(_0203B9E8_ea_1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203B9E8_ea_1, 2, false);
                ctx.R13 = _0203B9E8_sp_1 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_0203B9E8_ret_1, (_0203B9E8_ret_1 & 1u) != 0u);
                // A popped address other than the entry LR is treated as a jump. The unsigned
                // subtraction limits the range test to 0x0203B9EA through 0x0203B9FF: 0x0203B9F6
                // gives 0xC, below 0x16, and throws, while an address under 0x0203B9EA wraps to a
                // huge value and falls through to IndirectJump followed by TailJump.
                if ((_0203B9E8_ret_1 & ~(uint)1) != FUN_0203B9E8_ret)
                {
                    if (((_0203B9E8_ret_1 & ~(uint)1) - (uint)0x0203B9EA) < 0x16u)
                        throw Recomp.JumpError("FUN_0203B9E8", (uint)(0x0203B9FE), _0203B9E8_ret_1);
                    uint _0203B9E8_ret_own = ctx.R14;
                    Recomp.IndirectJump(ctx, _0203B9E8_ret_1);
                    Recomp.TailJump(ctx, _0203B9E8_ret_own, FUN_0203B9E8_ret);
                }
                // Replaces CPSR bit 5 (Thumb state) with bit 0 of the popped return address and keeps every other bit.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((_0203B9E8_ret_1 & 1u) << 5), 0xFF);
            }
        }
    }
}
