/*
 * Saves R4 and LR, keeps the incoming R0 pointer in R4, stores zero to the address held at offset
 * 36 of that pointer and calls FUN_020250AC. After that it pops the frame and returns the pointer
 * in R0. The single call site 0x0203BA3E is the only resume point, so the prologue and call form
 * one block that a pending resume at that address skips entirely. A popped return address that
 * differs from the entry LR throws if it lies between 0x0203BA32 and 0x0203BA41, and otherwise
 * becomes an indirect jump followed by TailJump.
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
            public static void FUN_0203BA30(RecompContext ctx) //0203BA30
            {
                Recomp.NoteEntry(0x0203BA30);
                uint FUN_0203BA30_ret = ctx.R14 & ~1u;
                // TakePendingResume is consulted only when a resume is pending; when it accepts
                // 0x0203BA3E, the whole block is skipped and execution starts at the epilogue with
                // R4 as it stands in ctx.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0203BA3E))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203BA20, 7, true);
                    Recomp.NoteBlock(ctx, 0x0203BA30);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203BA30);
                    uint _0203BA30_sp = ctx.R13;
                    uint _0203BA30_ea = _0203BA30_sp - 8u;
                    Memory.Write32(_0203BA30_ea, ctx.R4);
                    Memory.Write32(_0203BA30_ea + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BA30_ea, 2, true);
                    ctx.R13 = _0203BA30_sp - 8u;
                    // The add of zero copies R0 into R4 with C and V forced false; N and Z then
                    // come from the zero loaded into R2.
                    uint _0203BA30_t0 = ctx.R0;
                    uint _0203BA30_t1 = 0u;
                    uint _0203BA30_t2 = _0203BA30_t0 + _0203BA30_t1;
                    ctx.C = _0203BA30_t2 < _0203BA30_t0;
                    ctx.V = (int)((_0203BA30_t0 ^ _0203BA30_t2) & (_0203BA30_t1 ^ _0203BA30_t2)) < 0;
                    ctx.R4 = _0203BA30_t2;
                    // R1 holds the pointer stored at offset 36, and the zero is written to the
                    // address it names.
                    ctx.R1 = Loads.Word(ctx.R4 + 36u);
                    uint _0203BA30_n0 = 0u;
                    ctx.N = (int)_0203BA30_n0 < 0;
                    ctx.Z = _0203BA30_n0 == 0u;
                    ctx.R2 = _0203BA30_n0;
                    Memory.Write32(ctx.R1, ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
                    // The odd value flags a Thumb return, while the even form 0x0203BA3E
                    // identifies the resume site to PushActiveCall and TryResumeAt.
                    ctx.R14 = 0x0203BA3F;
                    Recomp.PushActiveCall(0x0203BA3E);
                    Funcs.FUN_020250AC(ctx);
                    Recomp.PopActiveCall();
                    // An unwind that does not target this site returns without restoring R4 or SP.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203BA3E)) return;
                }
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x0203BA20, 1, true) + CPUTiming.FetchCycles(0x0203BA40, 1, true);
                uint _0203BA30_t3 = ctx.R4;
                uint _0203BA30_t4 = 0u;
                uint _0203BA30_t5 = _0203BA30_t3 + _0203BA30_t4;
                ctx.N = (int)_0203BA30_t5 < 0;
                ctx.Z = _0203BA30_t5 == 0u;
                ctx.C = _0203BA30_t5 < _0203BA30_t3;
                ctx.V = (int)((_0203BA30_t3 ^ _0203BA30_t5) & (_0203BA30_t4 ^ _0203BA30_t5)) < 0;
                ctx.R0 = _0203BA30_t5;
                // Pops R4 and the return address; R0 already holds the saved pointer as the return
                // value.
                uint _0203BA30_sp_1 = ctx.R13;
                uint _0203BA30_ea_1 = _0203BA30_sp_1;
                ctx.R4 = Memory.Read32(_0203BA30_ea_1);
                uint _0203BA30_ret_1 = Memory.Read32(_0203BA30_ea_1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BA30_ea_1, 2, false);
                ctx.R13 = _0203BA30_sp_1 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_0203BA30_ret_1, (_0203BA30_ret_1 & 1u) != 0u);
                if ((_0203BA30_ret_1 & ~(uint)1) != FUN_0203BA30_ret)
                {
                    // For example, 0x0203BA3E minus 0x0203BA32 is 0xC, below 0x10, so a return
                    // into the middle of this function throws, while an address below its start
                    // wraps to a large value and goes to IndirectJump.
                    if (((_0203BA30_ret_1 & ~(uint)1) - (uint)0x0203BA32) < 0x10u)
                        throw Recomp.JumpError("FUN_0203BA30", (uint)(0x0203BA40), _0203BA30_ret_1);
                    uint _0203BA30_ret_own = ctx.R14;
                    Recomp.IndirectJump(ctx, _0203BA30_ret_1);
                    Recomp.TailJump(ctx, _0203BA30_ret_own, FUN_0203BA30_ret);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((_0203BA30_ret_1 & 1u) << 5), 0xFF);
            }
        }
    }
}
