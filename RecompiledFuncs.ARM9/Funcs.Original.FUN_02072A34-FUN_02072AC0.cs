/*
 * Emulates a group of short ARM/Thumb routines. Each is a static method that works on the shared
 * RecompContext registers and flags, the emulated Memory, and the global Scheduler cycle counter.
 * On a normal entry every method charges fetch cycles and lets Recomp.HandleEvents run once
 * Scheduler.NextEvent is reached, then performs its instructions in order. Calls to other routines
 * are bracketed by Recomp.PushActiveCall and PopActiveCall, and a labeled block follows each call
 * so Recomp can resume execution partway through a routine when it is unwinding. Every routine
 * ends by comparing its branch target with the return address captured at entry: a match returns
 * normally, and anything else goes to Recomp's indirect and tail jump helpers.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;

// ReSharper disable once CheckNamespace
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// Original code, undynamized functions.
    /// </summary>
    public static partial class Original
    {
        /* FUNC 0x02072A34: FUN_02072A34 */
        public static void FUN_02072A34(RecompContext ctx)
        {
            // Entry point to a block of code.
            Recomp.NoteEntry(0x02072A34);
            // The return address is captured with its low Thumb bit cleared, before the BL calls
            // below overwrite R14. The exit compares against it to tell a normal return from any
            // other target.
            uint ret__ = ctx.R14 & ~1u;
            // A pending resume jumps straight to the block that follows the interrupted call,
            // skipping the prologue and the earlier calls. Each address checked here must match
            // the one pushed by PushActiveCall for that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02072A3E))
                    goto __Blk_02072A3E;
                if (Recomp.TakePendingResume(0x02072A48))
                    goto __Blk_02072A48;
                if (Recomp.TakePendingResume(0x02072A52))
                    goto __Blk_02072A52;
            }
            // STMFD (R13!,R4,R14)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A20, 5, true);
            Recomp.NoteBlock(ctx, 0x02072A34);
            // Events are serviced before this block changes any register or memory, so
            // HandleEvents sees the state as it was on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072A34);
            uint baseAddr_ = (uint)(ctx.R13);
            // This is a full-descending push: R4 goes to SP-8 and R14 to SP-4. For example, SP
            // 0x1000 gives writes at 0x0FF8 and 0x0FFC, and the new SP is 0x0FF8.
            uint addr_ = (uint)(baseAddr_ - 0x8);
            Memory.Write32((uint)(addr_), ctx.R4);
            Memory.Write32((uint)(addr_ + 4), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_, 2, true);
            // SP is written back only after both stores, so both stores use the old base.
            ctx.R13 = baseAddr_ - 0x8;
            // MOV R4,R0
            ctx.R4 = ctx.R0;
            // ADDS R0,R0,#0x48
            uint left__ = (uint)(ctx.R0);
            uint right__ = (uint)(0x48);
            uint result_ = (uint)(left__) + (uint)(right__);
            // ADDS flags work like this: N comes from bit 31, Z is set on a zero sum, C is set
            // when the unsigned sum wrapped (result below left), and V is set when both operands
            // share a sign that the result lacks. For example, 0xFFFFFFC0 + 0x48 gives 0x8 with C
            // set, and 0x7FFFFFF0 + 0x48 gives 0x80000038 with N and V set.
            ctx.N = (int)(result_) < 0;
            ctx.Z = (uint)(result_) == 0;
            ctx.C = (uint)(result_) < (uint)(left__);
            ctx.V = (int)((left__ ^ result_) & (right__ ^ result_)) < 0;
            ctx.R0 = result_;
            // BL 0x020724B4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020724B4, true);
            // R14 gets the next instruction with bit 0 set, marking Thumb state. PushActiveCall
            // records the same address without that bit, and it matches the resume label below.
            ctx.R14 = 0x02072A3F;
            Recomp.PushActiveCall(0x02072A3E);
            RecompiledFuncs.ARM9.Funcs.FUN_020724B4(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this routine cannot resume here, it returns at
            // once, skipping the rest of its body including the stack restore.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072A3E)) return;
        __Blk_02072A3E:
            // MOV R0,R4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A20, 1, true) + CPUTiming.FetchCycles(0x02072A40, 4, true);
            ctx.R0 = ctx.R4;
            // ADD R0,R0,#0x20
            uint left__1 = (uint)(ctx.R0);
            uint right__1 = (uint)(0x20);
            uint result_1 = (uint)(left__1) + (uint)(right__1);
            // Plain ADD recomputes only C and V. N and Z keep the values from the earlier ADDS
            // until the MOVS below clears them.
            ctx.C = (uint)(result_1) < (uint)(left__1);
            ctx.V = (int)((left__1 ^ result_1) & (right__1 ^ result_1)) < 0;
            ctx.R0 = result_1;
            // MOVS R1,#0x1
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1;
            // BL 0x020339F4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339F4, true);
            ctx.R14 = 0x02072A49;
            Recomp.PushActiveCall(0x02072A48);
            RecompiledFuncs.ARM9.Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072A48)) return;
        __Blk_02072A48:
            // ADD R4,R4,#0x10
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A40, 5, true);
            // R4 is advanced by 0x10 in place, so from here on it no longer equals the incoming
            // R0. The caller's R4 comes back only from the stack at the end.
            ctx.R4 = ctx.R4 + 0x10;
            // ADD R0,R4,#0x0
            uint left__2 = (uint)(ctx.R4);
            uint right__2 = (uint)(0x0);
            uint result_2 = (uint)(left__2) + (uint)(right__2);
            // Adding zero can never carry or overflow, so C and V always end false here.
            ctx.C = (uint)(result_2) < (uint)(left__2);
            ctx.V = (int)((left__2 ^ result_2) & (right__2 ^ result_2)) < 0;
            ctx.R0 = result_2;
            // MOVS R1,#0x1
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1;
            // BL 0x020BE6B0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE6B0, true);
            ctx.R14 = 0x02072A53;
            Recomp.PushActiveCall(0x02072A52);
            RecompiledFuncs.ARM9.Funcs.FUN_020BE6B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072A52)) return;
        __Blk_02072A52:
            // LDMFD (R13!,R4,R14)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02072A40, 1, true);
            uint baseAddr_2 = (uint)(ctx.R13);
            uint addr_2 = (uint)(baseAddr_2);
            // LDMFD reloads R4 and reads the saved return word into val_, which becomes the branch
            // target. R14 is not reloaded, so it keeps whatever value it holds after the last
            // call.
            ctx.R4 = Memory.Read32((uint)(addr_2));
            uint val_ = Memory.Read32((uint)(addr_2 + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 2, false);
            ctx.R13 = baseAddr_2 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_, (val_ & 1) != 0);
            // A target equal to the entry return address is a normal return. Any other target
            // takes the slower path below.
            if ((val_ & ~1u) != ret__)
            {
                // The unsigned subtraction makes this a single range test. It is true only for
                // targets from the constant up to 29 bytes above it, because lower targets wrap to
                // huge values. For example, constant+4 gives 4 and throws JumpError, while
                // constant-2 gives 0xFFFFFFFE and does not.
                if ((val_ & ~1u) - 34023990 < 30)
                    throw Recomp.JumpError("FUN_02072A34", 34024018, val_);
                // R14 is captured before IndirectJump runs, so TailJump receives the link value as
                // it stood at the branch.
                uint branch_lr_1 = ctx.R14;
                Recomp.IndirectJump(ctx, val_);
                Recomp.TailJump(ctx, branch_lr_1, ret__);
            }
            // CPSR bit 5, the Thumb flag, takes bit 0 of the popped target: an odd target sets it
            // and an even one clears it. The write goes through WriteCPSR with a 0xFF mask.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_ & 1) << 5), (uint)(0xFF));
        }
        /* FUNC 0x02072A54: FUN_02072A54 */
        public static void FUN_02072A54(RecompContext ctx)
        {
            // Entry point to a block of code.
            Recomp.NoteEntry(0x02072A54);
            // This routine follows the same save, call and restore pattern as the first one, but
            // makes three calls that all receive a value derived from the incoming R0.
            uint ret__ = ctx.R14 & ~1u;
            // Each resume address names the block right after one of the three calls, in call
            // order.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02072A5E))
                    goto __Blk_02072A5E;
                if (Recomp.TakePendingResume(0x02072A64))
                    goto __Blk_02072A64;
                if (Recomp.TakePendingResume(0x02072A6A))
                    goto __Blk_02072A6A;
            }
            // STMFD (R13!,R4,R14)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A40, 5, true);
            Recomp.NoteBlock(ctx, 0x02072A54);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072A54);
            uint baseAddr_ = (uint)(ctx.R13);
            uint addr_ = (uint)(baseAddr_ - 0x8);
            Memory.Write32((uint)(addr_), ctx.R4);
            Memory.Write32((uint)(addr_ + 4), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_, 2, true);
            ctx.R13 = baseAddr_ - 0x8;
            // MOV R4,R0
            ctx.R4 = ctx.R0;
            // ADDS R0,R0,#0x48
            uint left__ = (uint)(ctx.R0);
            uint right__ = (uint)(0x48);
            uint result_ = (uint)(left__) + (uint)(right__);
            ctx.N = (int)(result_) < 0;
            ctx.Z = (uint)(result_) == 0;
            ctx.C = (uint)(result_) < (uint)(left__);
            ctx.V = (int)((left__ ^ result_) & (right__ ^ result_)) < 0;
            ctx.R0 = result_;
            // BL 0x020702F8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020702F8, true);
            // The first callee receives the incoming R0 plus 0x48. The later two callees receive
            // the incoming R0 itself.
            ctx.R14 = 0x02072A5F;
            Recomp.PushActiveCall(0x02072A5E);
            RecompiledFuncs.ARM9.Funcs.FUN_020702F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072A5E)) return;
        __Blk_02072A5E:
            // ADDS R0,R4,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A40, 1, true) + CPUTiming.FetchCycles(0x02072A60, 2, true);
            // ADDS with zero copies R4 into R0, setting N and Z from that value; C and V always
            // end false.
            uint left__1 = (uint)(ctx.R4);
            uint right__1 = (uint)(0x0);
            uint result_1 = (uint)(left__1) + (uint)(right__1);
            ctx.N = (int)(result_1) < 0;
            ctx.Z = (uint)(result_1) == 0;
            ctx.C = (uint)(result_1) < (uint)(left__1);
            ctx.V = (int)((left__1 ^ result_1) & (right__1 ^ result_1)) < 0;
            ctx.R0 = result_1;
            // BL 0x0207150C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207150C, true);
            ctx.R14 = 0x02072A65;
            Recomp.PushActiveCall(0x02072A64);
            RecompiledFuncs.ARM9.Funcs.FUN_0207150C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072A64)) return;
        __Blk_02072A64:
            // ADDS R0,R4,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A60, 3, true);
            uint left__2 = (uint)(ctx.R4);
            uint right__2 = (uint)(0x0);
            uint result_2 = (uint)(left__2) + (uint)(right__2);
            ctx.N = (int)(result_2) < 0;
            ctx.Z = (uint)(result_2) == 0;
            ctx.C = (uint)(result_2) < (uint)(left__2);
            ctx.V = (int)((left__2 ^ result_2) & (right__2 ^ result_2)) < 0;
            ctx.R0 = result_2;
            // BL 0x0205799C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x02072A6B;
            Recomp.PushActiveCall(0x02072A6A);
            RecompiledFuncs.ARM9.Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072A6A)) return;
        __Blk_02072A6A:
            // ADDS R0,R4,#0x0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02072A60, 2, true);
            // R4 still holds the incoming R0, so the routine returns its first argument unchanged
            // after the three calls.
            uint left__3 = (uint)(ctx.R4);
            uint right__3 = (uint)(0x0);
            uint result_3 = (uint)(left__3) + (uint)(right__3);
            ctx.N = (int)(result_3) < 0;
            ctx.Z = (uint)(result_3) == 0;
            ctx.C = (uint)(result_3) < (uint)(left__3);
            ctx.V = (int)((left__3 ^ result_3) & (right__3 ^ result_3)) < 0;
            ctx.R0 = result_3;
            // LDMFD (R13!,R4,R14)
            uint baseAddr_2 = (uint)(ctx.R13);
            uint addr_2 = (uint)(baseAddr_2);
            // The pop restores the caller's R4 and SP. The saved return word again becomes the
            // branch target, and R14 is left as it is.
            ctx.R4 = Memory.Read32((uint)(addr_2));
            uint val_ = Memory.Read32((uint)(addr_2 + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 2, false);
            ctx.R13 = baseAddr_2 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_, (val_ & 1) != 0);
            if ((val_ & ~1u) != ret__)
            {
                // This is the same unsigned range test as in the first routine, over a 24-byte
                // window above the constant.
                if ((val_ & ~1u) - 34024022 < 24)
                    throw Recomp.JumpError("FUN_02072A54", 34024044, val_);
                uint branch_lr_1 = ctx.R14;
                Recomp.IndirectJump(ctx, val_);
                Recomp.TailJump(ctx, branch_lr_1, ret__);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_ & 1) << 5), (uint)(0xFF));
        }
        /* FUNC 0x02072A70: FUN_02072A70 */
        public static void FUN_02072A70(RecompContext ctx)
        {
            // Entry point to a block of code.
            Recomp.NoteEntry(0x02072A70);
            uint ret__ = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A60, 1, true);
            Recomp.NoteBlock(ctx, 0x02072A70);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072A70);
            // The routine's only work is to return to R14, charging jump cycles for it. The Thumb
            // bit follows bit 0 of R14.
            uint ret_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_, (ret_ & 1) != 0);
            if ((ret_ & ~1u) != ret__)
            {
                uint branch_lr_ = ctx.R14;
                Recomp.IndirectJump(ctx, ret_);
                Recomp.TailJump(ctx, branch_lr_, ret__);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), (uint)(0xFF));
        }
        /* FUNC 0x02072A74: FUN_02072A74 */
        public static void FUN_02072A74(RecompContext ctx)
        {
            // Entry point to a block of code.
            Recomp.NoteEntry(0x02072A74);
            uint ret__ = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A60, 3, true);
            Recomp.NoteBlock(ctx, 0x02072A74);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072A74);
            // LDR R3,=0x020726CD
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02072A7C);
            // R3 gets a fixed target with bit 0 set, so the BX below enters it in Thumb state. R14
            // is not changed, so the target receives this routine's caller as its link value.
            ctx.R3 = 0x020726CD;
            // ADDS R0,R0,#0x48
            uint left__ = (uint)(ctx.R0);
            uint right__ = (uint)(0x48);
            uint result_ = (uint)(left__) + (uint)(right__);
            ctx.N = (int)(result_) < 0;
            ctx.Z = (uint)(result_) == 0;
            ctx.C = (uint)(result_) < (uint)(left__);
            ctx.V = (int)((left__ ^ result_) & (right__ ^ result_)) < 0;
            // R0 is advanced by 0x48 before the branch, so the target operates on the address 0x48
            // bytes past the incoming R0.
            ctx.R0 = result_;
            // BX R3
            uint ret_ = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_, (ret_ & 1) != 0);
            if ((ret_ & ~1u) != ret__)
            {
                // Targets from the constant up to 9 bytes above it raise JumpError. Any other
                // mismatch is handed to IndirectJump and then TailJump.
                if ((ret_ & ~1u) - 34024054 < 10)
                    throw Recomp.JumpError("FUN_02072A74", 34024056, ret_);
                uint branch_lr_ = ctx.R14;
                Recomp.IndirectJump(ctx, ret_);
                Recomp.TailJump(ctx, branch_lr_, ret__);
            }
            // Unlike the exits that pop a return word, this one sets the Thumb bit from R14 rather
            // than from the branch target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), (uint)(0xFF));
        }
        /* FUNC 0x02072A80: FUN_02072A80 */
        public static void FUN_02072A80(RecompContext ctx)
        {
            // Entry point to a block of code.
            Recomp.NoteEntry(0x02072A80);
            uint ret__ = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A80, 3, true);
            Recomp.NoteBlock(ctx, 0x02072A80);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072A80);
            // LDR R3,=0x020712A5
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02072A88);
            // This routine works like the previous one but branches to a different fixed Thumb
            // target, again passing R0 plus 0x48 and leaving R14 as the caller's link value.
            ctx.R3 = 0x020712A5;
            // ADDS R0,R0,#0x48
            uint left__ = (uint)(ctx.R0);
            uint right__ = (uint)(0x48);
            uint result_ = (uint)(left__) + (uint)(right__);
            ctx.N = (int)(result_) < 0;
            ctx.Z = (uint)(result_) == 0;
            ctx.C = (uint)(result_) < (uint)(left__);
            ctx.V = (int)((left__ ^ result_) & (right__ ^ result_)) < 0;
            ctx.R0 = result_;
            // BX R3
            uint ret_ = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_, (ret_ & 1) != 0);
            if ((ret_ & ~1u) != ret__)
            {
                if ((ret_ & ~1u) - 34024066 < 10)
                    throw Recomp.JumpError("FUN_02072A80", 34024068, ret_);
                uint branch_lr_ = ctx.R14;
                Recomp.IndirectJump(ctx, ret_);
                Recomp.TailJump(ctx, branch_lr_, ret__);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), (uint)(0xFF));
        }
        /* FUNC 0x02072A8C: FUN_02072A8C */
        public static void FUN_02072A8C(RecompContext ctx)
        {
            // Entry point to a block of code.
            Recomp.NoteEntry(0x02072A8C);
            // This routine returns a computed address, or 0 when any check fails. R0 points at one
            // structure, which supplies a word table at offset 0x7C, and R1 points at another,
            // which supplies the tested fields.
            uint ret__ = ctx.R14 & ~1u;
            // Only the shared zero-result block can be resumed into directly.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02072ABA))
                    goto __Blk_02072ABA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A80, 3, true);
            Recomp.NoteBlock(ctx, 0x02072A8C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072A8C);
            // LDR R0,[R0,#0x7c]
            ctx.R0 = Word(ctx.R0 + 0x7c);
            // CMP R0,#0x0
            uint left__ = (uint)(ctx.R0);
            uint right__ = (uint)(0x0);
            uint result_ = (uint)(left__) - (uint)(right__);
            ctx.Z = (uint)(result_) == 0;
            // CMP against zero always sets C and clears V, and N is not updated.
            ctx.C = (uint)(left__) >= (uint)(right__);
            ctx.V = (int)((left__ ^ right__) & (left__ ^ result_)) < 0;
            // BEQ 0x02072ABA
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072ABA, true);
            }
            else
            {
                // LDR R2,[R1,#0x10]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A80, 5, true);
                // Loads the 32-bit word at R1+0x10, whose bits 28-30 are tested below.
                ctx.R2 = Word(ctx.R1 + 0x10);
                // LSLS R2,R2,#0x1
                // LSRS R2,R2,#0x1D
                ctx.R2 = ctx.R2 << 0x1;
                // Shifting left by 1 and then right by 29 isolates bits 28-30 as a value from 0 to
                // 7. For example, 0x60000000 becomes 0xC0000000 and then 6. 0xE0000000 also gives
                // 6, because bit 31 is shifted out.
                ctx.R2 = ctx.R2 >> 0x1d;
                // CMP R2,#0x6
                uint left__1 = (uint)(ctx.R2);
                uint right__1 = (uint)(0x6);
                uint result_1 = (uint)(left__1) - (uint)(right__1);
                ctx.Z = (uint)(result_1) == 0;
                ctx.C = (uint)(left__1) >= (uint)(right__1);
                ctx.V = (int)((left__1 ^ right__1) & (left__1 ^ result_1)) < 0;
                // BNE 0x02072ABA
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02072ABA, true);
                }
                else
                {
                    // LDRH R3,[R1,#0x2]
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02072A80, 2, true) + CPUTiming.FetchCycles(0x02072AA0, 3, true);
                    // Loads the 16-bit halfword at R1+2 for the next comparison.
                    ctx.R3 = Halfword(ctx.R1 + 0x2);
                    // MOVS R2,#0x41
                    ctx.R2 = 0x41;
                    // LSLS R2,R2,#0x6
                    ctx.R2 = ctx.R2 << 0x6;
                    // CMP R3,R2
                    uint left__2 = (uint)(ctx.R3);
                    // R2 now holds 0x41 shifted left by 6, which is 0x1040. A halfword equal to it
                    // gives the zero result, and any other value continues.
                    uint right__2 = (uint)(ctx.R2);
                    uint result_2 = (uint)(left__2) - (uint)(right__2);
                    ctx.Z = (uint)(result_2) == 0;
                    ctx.C = (uint)(left__2) >= (uint)(right__2);
                    ctx.V = (int)((left__2 ^ right__2) & (left__2 ^ result_2)) < 0;
                    // BEQ 0x02072ABA
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02072ABA, true);
                    }
                    else
                    {
                        // ADD R1,R1,#0x14
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02072AA0, 10, true);
                        // R1 moves by 0x14, so the two byte reads below hit offsets 0x2C and 0x2D
                        // of the incoming R1.
                        ctx.R1 = ctx.R1 + 0x14;
                        // LDRB R2,[R1,#0x18]
                        ctx.R2 = Memory.Read8(ctx.R1 + 0x18);
                        // LDRB R1,[R1,#0x19]
                        ctx.R1 = Memory.Read8(ctx.R1 + 0x19);
                        // LSLS R2,R2,#0x2
                        ctx.R2 = ctx.R2 << 0x2;
                        // LDR R0,[R0,R2]
                        ctx.R0 = Word(ctx.R0 + ctx.R2);
                        // LDR R2,[R0,#0x8]
                        ctx.R2 = Word(ctx.R0 + 0x8);
                        // MOVS R0,#0x50
                        ctx.R0 = 0x50;
                        // MULS R0,R1,R0
                        uint product_ = ctx.R1 * ctx.R0;
                        // The first byte, times 4, indexes the word table loaded from offset 0x7C.
                        // The word 8 bytes into the selected entry is then added to the second
                        // byte times 0x50. For example, bytes 2 and 3 read the table word at
                        // base+8, call it E, and return the word at E+8 plus 240.
                        ctx.R0 = product_;
                        // ADDS R0,R2,R0
                        uint left__3 = (uint)(ctx.R2);
                        uint right__3 = (uint)(ctx.R0);
                        uint result_3 = (uint)(left__3) + (uint)(right__3);
                        ctx.N = (int)(result_3) < 0;
                        ctx.Z = (uint)(result_3) == 0;
                        ctx.C = (uint)(result_3) < (uint)(left__3);
                        ctx.V = (int)((left__3 ^ result_3) & (right__3 ^ result_3)) < 0;
                        // The sum becomes the result in R0, with all four flags set from the
                        // addition.
                        ctx.R0 = result_3;
                        // BX LR
                        uint ret_1 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(ret_1, (ret_1 & 1) != 0);
                        if ((ret_1 & ~1u) != ret__)
                        {
                            // A return target equal to this constant loops back into the
                            // zero-result block instead of leaving the routine.
                            if ((ret_1 & ~1u) == 34024122)
                                goto __Blk_02072ABA;
                            // Other targets from the constant up to 47 bytes above it raise
                            // JumpError. Everything else leaves through IndirectJump and TailJump.
                            if ((ret_1 & ~1u) - 34024078 < 48)
                                throw Recomp.JumpError("FUN_02072A8C", 34024120, ret_1);
                            uint branch_lr_ = ctx.R14;
                            Recomp.IndirectJump(ctx, ret_1);
                            Recomp.TailJump(ctx, branch_lr_, ret__);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), (uint)(0xFF));
                        // This return keeps a successful lookup from falling into the zero-result
                        // block below.
                        return;
                    }
                }
            }
        // This is the shared exit for every rejected case and for a resume: R0 becomes 0 with Z
        // set and N clear, while C and V keep their last values.
        __Blk_02072ABA:
            // MOVS R0,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072AA0, 2, true);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0;
            // BX LR
            uint ret_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_, (ret_ & 1) != 0);
            // This exit uses the same target checks as the success path, but reports its own
            // location to JumpError.
            if ((ret_ & ~1u) != ret__)
            {
                if ((ret_ & ~1u) == 34024122)
                    goto __Blk_02072ABA;
                if ((ret_ & ~1u) - 34024078 < 48)
                    throw Recomp.JumpError("FUN_02072A8C", 34024124, ret_);
                uint branch_lr_2 = ctx.R14;
                Recomp.IndirectJump(ctx, ret_);
                Recomp.TailJump(ctx, branch_lr_2, ret__);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), (uint)(0xFF));
        }
        /* FUNC 0x02072AC0: FUN_02072AC0 */
        public static void FUN_02072AC0(RecompContext ctx)
        {
            // Entry point to a block of code.
            Recomp.NoteEntry(0x02072AC0);
            uint ret__ = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072AC0, 3, true);
            Recomp.NoteBlock(ctx, 0x02072AC0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072AC0);
            // LDR R3,=0x02072985
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02072AC8);
            // Like the other fixed-target routines, this one passes R0 plus 0x48 and branches to a
            // third Thumb target, leaving R14 unchanged.
            ctx.R3 = 0x02072985;
            // ADDS R0,R0,#0x48
            uint left__ = (uint)(ctx.R0);
            uint right__ = (uint)(0x48);
            uint result_ = (uint)(left__) + (uint)(right__);
            ctx.N = (int)(result_) < 0;
            ctx.Z = (uint)(result_) == 0;
            ctx.C = (uint)(result_) < (uint)(left__);
            ctx.V = (int)((left__ ^ result_) & (right__ ^ result_)) < 0;
            ctx.R0 = result_;
            // BX R3
            uint ret_ = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_, (ret_ & 1) != 0);
            if ((ret_ & ~1u) != ret__)
            {
                // A 10-byte window above the constant raises JumpError. Other mismatched targets
                // go to IndirectJump and TailJump, and the Thumb bit is then set from R14.
                if ((ret_ & ~1u) - 34024130 < 10)
                    throw Recomp.JumpError("FUN_02072AC0", 34024132, ret_);
                uint branch_lr_ = ctx.R14;
                Recomp.IndirectJump(ctx, ret_);
                Recomp.TailJump(ctx, branch_lr_, ret__);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), (uint)(0xFF));
        }
    }
}
