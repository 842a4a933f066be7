/*
 * Three routines each run a fixed sequence of calls into other routines on an object pointer
 * passed in R0. They model registers, flags and stack memory in the shared RecompContext and
 * charge instruction cycles to the scheduler. Each follows one pattern: an entry that can jump
 * straight to a resume label, a prologue that pushes registers to emulated stack memory, call
 * sites that record a return address and stop early during an unwind, and an epilogue that pops
 * the saved return address and either returns or hands control to an indirect jump. The second and
 * third routines first store a constant word at the object's start, and both return the object
 * pointer in R0.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;

public static partial class Funcs {
    public static partial class Original {
        #region FUN_020B8B2C
        /// <summary>
        /// Keeps the object pointer from R0 in R4 and calls FUN_02026178 with 0x02195B58, then
        /// FUN_0205A428 with 7. It stores what FUN_020D09B4 returns for the object at offset 12 and
        /// calls FUN_020D0730 with the object and 0x020F1AE4. Finally it calls FUN_020B63AC twice,
        /// each time with four register and three stack arguments.
        /// </summary>
        public static void FUN_020B8B2C(RecompContext ctx) {
            NoteEntry(0x020B8B2C);
            // Caller's return address with the Thumb bit cleared. The epilogue compares the popped
            // return address with it to tell a plain return from a redirected one.
            uint savedLr = ctx.R14 & 0xFFFFFFFE;
            // While a suspended call chain is being rebuilt, this takes the label after the
            // matching call site and skips the prologue, whose frame already sits in emulated
            // stack memory.
            if (HasPendingResume) {
                if (TakePendingResume(0x020B8B36)) goto cs_020B8B36;
                if (TakePendingResume(0x020B8B3C)) goto cs_020B8B3C;
                if (TakePendingResume(0x020B8B42)) goto cs_020B8B42;
                if (TakePendingResume(0x020B8B4C)) goto cs_020B8B4C;
                if (TakePendingResume(0x020B8B66)) goto cs_020B8B66;
                if (TakePendingResume(0x020B8B7A)) goto cs_020B8B7A;
            }
            // Fetch cost is counted in halfwords per 32-byte region. This block runs from
            // 0x020B8B2C to 0x020B8B35 (push, adds, literal load, two-halfword BL), which makes
            // five halfwords, all in the region at 0x020B8B20.
            Scheduler.Cycles += FetchCycles(0x020B8B20, 5, true);
            NoteBlock(ctx, 0x020B8B2C);
            // Pending scheduler events are serviced once per block, before any of the block's
            // memory writes.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020B8B2C);
            uint old_sp_000 = ctx.R13;
            uint new_sp_000 = old_sp_000 - 24;
            // Pushing R1–R3 mostly reserves three words. The same slots are overwritten later as
            // stack arguments for FUN_020B63AC.
            Write32(new_sp_000, ctx.R1);
            Write32(new_sp_000 + 4, ctx.R2);
            Write32(new_sp_000 + 8, ctx.R3);
            Write32(new_sp_000 + 12, ctx.R4);
            Write32(new_sp_000 + 16, ctx.R5);
            Write32(new_sp_000 + 20, ctx.R14);
            // Credits back cycles because the six stores are sequential.
            Scheduler.Cycles -= SequentialSaving(new_sp_000, 6, true);
            ctx.R13 = old_sp_000 - 24;
            // Adding zero is a register move that also sets flags. With b = 0, C and V always come
            // out false, while N and Z follow the copied value.
            uint a_003 = ctx.R0;
            uint b_003 = 0;
            uint r_003 = a_003 + b_003;
            ctx.N = (int)r_003 < 0;
            ctx.Z = r_003 == 0;
            ctx.C = r_003 < a_003;
            ctx.V = (((a_003 ^ r_003) & (b_003 ^ r_003)) >> 31) != 0;
            ctx.R4 = (r_003);
            // The constant comes from the literal pool word at 0x020B8B7C, so that read is charged
            // even though the value is inlined.
            Scheduler.Cycles += ReadWordCycles(0x020B8B7C);
            ctx.R0 = 0x02195B58;
            Scheduler.Cycles += JumpCycles(0x02026178, true);
            // Return address of the BL with bit 0 set for Thumb. PushActiveCall records the same
            // address without that bit, which lets an unwind find this call site.
            ctx.R14 = 0x020B8B37;
            PushActiveCall(0x020B8B36);
            Funcs.FUN_02026178(ctx);
            PopActiveCall();
            // If an unwind is running and execution is not meant to resume here, this returns at
            // once so the unwind reaches the outer frames.
            if (IsUnwinding && !TryResumeAt(0x020B8B36)) return;
        cs_020B8B36:;
            Scheduler.Cycles += FetchCycles(0x020B8B20, 3, true);
            uint r_004 = (7u);
            ctx.N = (int)r_004 < 0;
            ctx.Z = r_004 == 0;
            ctx.R0 = (r_004);
            Scheduler.Cycles += JumpCycles(0x0205A428, true);
            ctx.R14 = 0x020B8B3D;
            PushActiveCall(0x020B8B3C);
            Funcs.FUN_0205A428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8B3C)) return;
        cs_020B8B3C:;
            // This block spans 0x020B8B3C to 0x020B8B41. Two halfwords fall in the region at
            // 0x020B8B20 and one in the region at 0x020B8B40, hence the two FetchCycles terms.
            Scheduler.Cycles += FetchCycles(0x020B8B20, 2, true) + FetchCycles(0x020B8B40, 1, true);
            uint a_005 = ctx.R4;
            uint b_005 = 0;
            uint r_005 = a_005 + b_005;
            ctx.N = (int)r_005 < 0;
            ctx.Z = r_005 == 0;
            ctx.C = r_005 < a_005;
            ctx.V = (((a_005 ^ r_005) & (b_005 ^ r_005)) >> 31) != 0;
            ctx.R0 = (r_005);
            Scheduler.Cycles += JumpCycles(0x020D09B4, true);
            ctx.R14 = 0x020B8B43;
            PushActiveCall(0x020B8B42);
            Funcs.FUN_020D09B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8B42)) return;
        cs_020B8B42:;
            Scheduler.Cycles += FetchCycles(0x020B8B40, 5, true);
            // R0 holds what FUN_020D09B4 returned, and it is written to the word at object + 12.
            Write32((ctx.R4 + 12), ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x020B8B80);
            ctx.R1 = 0x020F1AE4;
            uint a_009 = ctx.R4;
            uint b_009 = 0;
            uint r_007 = a_009 + b_009;
            ctx.N = (int)r_007 < 0;
            ctx.Z = r_007 == 0;
            ctx.C = r_007 < a_009;
            ctx.V = (((a_009 ^ r_007) & (b_009 ^ r_007)) >> 31) != 0;
            ctx.R0 = (r_007);
            Scheduler.Cycles += JumpCycles(0x020D0730, true);
            ctx.R14 = 0x020B8B4D;
            PushActiveCall(0x020B8B4C);
            Funcs.FUN_020D0730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8B4C)) return;
        cs_020B8B4C:;
            // Thirteen halfwords: ten lie in the region at 0x020B8B40 and three in the region at
            // 0x020B8B60.
            Scheduler.Cycles += FetchCycles(0x020B8B40, 10, true) + FetchCycles(0x020B8B60, 3, true);
            // First argument set: stack words 32, 6 and 0 at sp, sp+4 and sp+8, with R0 = 1, R1 =
            // 1, R2 = 0, R3 = 0. R5 keeps 32 for the second call.
            uint r_008 = (32u);
            ctx.R5 = r_008;
            Write32(ctx.R13, ctx.R5);
            uint r_009_ = (6u);
            ctx.R0 = r_009_;
            Write32(ctx.R13 + 4, ctx.R0);
            uint r_010 = (0u);
            ctx.R0 = r_010;
            Write32(ctx.R13 + 8, ctx.R0);
            uint r_011 = (1u);
            ctx.R0 = r_011;
            uint r_012_ = (1u);
            ctx.R1 = r_012_;
            uint r_013 = (0u);
            ctx.R2 = r_013;
            uint r_014 = (0u);
            ctx.R3 = r_014;
            uint r_015 = (1u);
            ctx.N = (int)r_015 < 0;
            ctx.Z = r_015 == 0;
            // R4 becomes 1 only after its last use as the object pointer, so the second call can
            // take its third stack argument from R4. The epilogue restores the original R4 from
            // the stack.
            ctx.R4 = (r_015);
            Scheduler.Cycles += JumpCycles(0x020B63AC, true);
            ctx.R14 = 0x020B8B67;
            PushActiveCall(0x020B8B66);
            Funcs.FUN_020B63AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8B66)) return;
        cs_020B8B66:;
            Scheduler.Cycles += FetchCycles(0x020B8B60, 10, true);
            // Second argument set: stack words 32 (from R5), 18 and 1 (from R4), with R0 = 1, R1 =
            // 1, R2 = 0, R3 = 6.
            Write32(ctx.R13, ctx.R5);
            uint r_016 = (18u);
            ctx.R0 = r_016;
            Write32(ctx.R13 + 4, ctx.R0);
            uint r_017 = (1u);
            ctx.R0 = r_017;
            uint r_018 = (1u);
            ctx.R1 = r_018;
            uint r_019 = (0u);
            ctx.R2 = r_019;
            uint r_020 = (6u);
            ctx.N = (int)r_020 < 0;
            ctx.Z = r_020 == 0;
            ctx.R3 = (r_020);
            Write32(ctx.R13 + 8, ctx.R4);
            Scheduler.Cycles += JumpCycles(0x020B63AC, true);
            ctx.R14 = 0x020B8B7B;
            PushActiveCall(0x020B8B7A);
            Funcs.FUN_020B63AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8B7A)) return;
        cs_020B8B7A:;
            // One cycle is charged on top of the fetch of the final POP halfword.
            Scheduler.Cycles += 1L + FetchCycles(0x020B8B60, 1, true);
            uint a_025 = ctx.R13;
            uint addr_025 = a_025;
            // The first three slots were reused for stack arguments, so R1–R3 come back as the
            // values last stored there (32, 18 and 1 unless a callee changed them), not the
            // caller's originals. R4, R5 and the return address are the pushed values.
            ctx.R1 = Read32(addr_025);
            ctx.R2 = Read32(addr_025 + 4);
            ctx.R3 = Read32(addr_025 + 8);
            ctx.R4 = Read32(addr_025 + 12);
            ctx.R5 = Read32(addr_025 + 16);
            uint target_025 = Read32(addr_025 + 20);
            Scheduler.Cycles -= SequentialSaving(addr_025, 6, false);
            ctx.R13 = a_025 + 24;
            Scheduler.Cycles += JumpCycles(target_025, (target_025 & 1) != 0);
            // A popped address equal to the entry LR is a normal return. An address inside this
            // routine's own body, 0x020B8B2E up to 0x020B8B84, raises JumpError. Any other address
            // goes through IndirectJump and then TailJump, which is given the R14 from before the
            // jump and the entry LR.
            if ((target_025 & ~(uint)0x1) != savedLr) {
                if ((target_025 & ~(uint)0x1) >= 0x020B8B2E && (target_025 & ~(uint)0x1) < 0x020B8B84) throw JumpError("FUN_020B8B2C", 0x020B8B7A, target_025);
                uint saved_tci_025 = ctx.R14;
                IndirectJump(ctx, target_025);
                TailJump(ctx, saved_tci_025, savedLr);
            }
            // Sets CPSR bit 5, the Thumb state flag, from bit 0 of the return address, so an even
            // address resumes in ARM state.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (target_025 & 0x1) << 5, 0xFF);
        }
        #endregion
        #region FUN_020B8B84
        /// <summary>
        /// Writes 0x0210C110 into the object's first word. It calls FUN_020D0924 with the object
        /// and 3, then FUN_020D0038, repeats that pair with 2, calls FUN_020CF3B4 with the object,
        /// and returns the object pointer in R0.
        /// </summary>
        public static void FUN_020B8B84(RecompContext ctx) {
            NoteEntry(0x020B8B84);
            uint savedLr = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume) {
                if (TakePendingResume(0x020B8B92)) goto cs_020B8B92;
                if (TakePendingResume(0x020B8B96)) goto cs_020B8B96;
                if (TakePendingResume(0x020B8B9E)) goto cs_020B8B9E;
                if (TakePendingResume(0x020B8BA2)) goto cs_020B8BA2;
                if (TakePendingResume(0x020B8BA8)) goto cs_020B8BA8;
            }
            // Seven halfwords, 0x020B8B84 to 0x020B8B91, all in the region at 0x020B8B80.
            Scheduler.Cycles += FetchCycles(0x020B8B80, 7, true);
            NoteBlock(ctx, 0x020B8B84);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020B8B84);
            uint old_sp_014 = ctx.R13;
            uint new_sp_014 = old_sp_014 - 8;
            Write32(new_sp_014, ctx.R4);
            Write32(new_sp_014 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(new_sp_014, 2, true);
            ctx.R13 = old_sp_014 - 8;
            Scheduler.Cycles += ReadWordCycles(0x020B8BAC);
            ctx.R1 = 0x0210C110;
            uint a_043 = ctx.R0;
            uint b_043 = 0;
            uint r_039 = a_043 + b_043;
            // Only C and V are written here. The MOVS of 3 just below sets N and Z before anything
            // reads them.
            ctx.C = r_039 < a_043;
            ctx.V = (((a_043 ^ r_039) & (b_043 ^ r_039)) >> 31) != 0;
            ctx.R4 = (r_039);
            // The object's first word receives the literal 0x0210C110, loaded from the pool word
            // at 0x020B8BAC.
            Write32(ctx.R4, ctx.R1);
            uint r_044 = (3u);
            ctx.N = (int)r_044 < 0;
            ctx.Z = r_044 == 0;
            ctx.R1 = (r_044);
            Scheduler.Cycles += JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B8B93;
            PushActiveCall(0x020B8B92);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8B92)) return;
        cs_020B8B92:;
            Scheduler.Cycles += FetchCycles(0x020B8B80, 2, true);
            // FUN_020D0038 gets no new arguments, so it runs on the registers FUN_020D0924 left
            // behind.
            Scheduler.Cycles += JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B8B97;
            PushActiveCall(0x020B8B96);
            Funcs.FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8B96)) return;
        cs_020B8B96:;
            Scheduler.Cycles += FetchCycles(0x020B8B80, 4, true);
            // R4 still holds the object pointer across the calls, and here it becomes the first
            // argument again, with 2 in R1.
            uint a_051 = ctx.R4;
            uint b_051 = 0;
            uint r_047 = a_051 + b_051;
            ctx.C = r_047 < a_051;
            ctx.V = (((a_051 ^ r_047) & (b_051 ^ r_047)) >> 31) != 0;
            ctx.R0 = (r_047);
            uint r_052 = (2u);
            ctx.N = (int)r_052 < 0;
            ctx.Z = r_052 == 0;
            ctx.R1 = (r_052);
            Scheduler.Cycles += JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B8B9F;
            PushActiveCall(0x020B8B9E);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8B9E)) return;
        cs_020B8B9E:;
            Scheduler.Cycles += FetchCycles(0x020B8B80, 1, true) + FetchCycles(0x020B8BA0, 1, true);
            Scheduler.Cycles += JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B8BA3;
            PushActiveCall(0x020B8BA2);
            Funcs.FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8BA2)) return;
        cs_020B8BA2:;
            Scheduler.Cycles += FetchCycles(0x020B8BA0, 3, true);
            uint a_059 = ctx.R4;
            uint b_059 = 0;
            uint r_055 = a_059 + b_059;
            ctx.N = (int)r_055 < 0;
            ctx.Z = r_055 == 0;
            ctx.C = r_055 < a_059;
            ctx.V = (((a_059 ^ r_055) & (b_059 ^ r_055)) >> 31) != 0;
            ctx.R0 = (r_055);
            Scheduler.Cycles += JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B8BA9;
            PushActiveCall(0x020B8BA8);
            Funcs.FUN_020CF3B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8BA8)) return;
        cs_020B8BA8:;
            Scheduler.Cycles += 1L + FetchCycles(0x020B8BA0, 2, true);
            // R0 is set to the object pointer before the pop, so the caller receives it as the
            // result.
            uint a_062 = ctx.R4;
            uint b_062 = 0;
            uint r_059 = a_062 + b_062;
            ctx.N = (int)r_059 < 0;
            ctx.Z = r_059 == 0;
            ctx.C = r_059 < a_062;
            ctx.V = (((a_062 ^ r_059) & (b_062 ^ r_059)) >> 31) != 0;
            ctx.R0 = (r_059);
            uint a_063 = ctx.R13;
            uint addr_063 = a_063;
            ctx.R4 = Read32(addr_063);
            uint target_063 = Read32(addr_063 + 4);
            Scheduler.Cycles -= SequentialSaving(addr_063, 2, false);
            ctx.R13 = a_063 + 8;
            Scheduler.Cycles += JumpCycles(target_063, (target_063 & 1) != 0);
            if ((target_063 & ~(uint)0x1) != savedLr) {
                // This routine's own body runs from 0x020B8B86 up to 0x020B8BB0. Any popped
                // address other than the entry LR that falls there raises JumpError.
                if ((target_063 & ~(uint)0x1) >= 0x020B8B86 && (target_063 & ~(uint)0x1) < 0x020B8BB0) throw JumpError("FUN_020B8B84", 0x020B8BAA, target_063);
                uint saved_tci_063 = ctx.R14;
                IndirectJump(ctx, target_063);
                TailJump(ctx, saved_tci_063, savedLr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (target_063 & 0x1) << 5, 0xFF);
        }
        #endregion
        #region FUN_020B8BB0
        /// <summary>
        /// Writes 0x0210C188 into the object's first word and calls FUN_020D08F4 with the object
        /// and 0, then FUN_020CFC74. It calls FUN_020D0924 with the object and 1, then
        /// FUN_020D0038, and FUN_020261C4 with 0x02195B58. Last come FUN_020CF3B4 and FUN_0205799C
        /// with the object, and the object pointer is returned in R0.
        /// </summary>
        public static void FUN_020B8BB0(RecompContext ctx) {
            NoteEntry(0x020B8BB0);
            uint savedLr = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume) {
                if (TakePendingResume(0x020B8BBE)) goto cs_020B8BBE;
                if (TakePendingResume(0x020B8BC2)) goto cs_020B8BC2;
                if (TakePendingResume(0x020B8BCA)) goto cs_020B8BCA;
                if (TakePendingResume(0x020B8BCE)) goto cs_020B8BCE;
                if (TakePendingResume(0x020B8BD4)) goto cs_020B8BD4;
                if (TakePendingResume(0x020B8BDA)) goto cs_020B8BDA;
                if (TakePendingResume(0x020B8BE0)) goto cs_020B8BE0;
            }
            // Seven halfwords, 0x020B8BB0 to 0x020B8BBD, all in the region at 0x020B8BA0.
            Scheduler.Cycles += FetchCycles(0x020B8BA0, 7, true);
            NoteBlock(ctx, 0x020B8BB0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020B8BB0);
            uint old_sp_028 = ctx.R13;
            uint new_sp_028 = old_sp_028 - 8;
            Write32(new_sp_028, ctx.R4);
            Write32(new_sp_028 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(new_sp_028, 2, true);
            ctx.R13 = old_sp_028 - 8;
            Scheduler.Cycles += ReadWordCycles(0x020B8BE4);
            ctx.R1 = 0x0210C188;
            uint a_081 = ctx.R0;
            uint b_081 = 0;
            uint r_077 = a_081 + b_081;
            // As in the other routines, N and Z are left to the MOVS of 0 below, which sets them
            // before any read.
            ctx.C = r_077 < a_081;
            ctx.V = (((a_081 ^ r_077) & (b_081 ^ r_077)) >> 31) != 0;
            ctx.R4 = (r_077);
            Write32(ctx.R4, ctx.R1);
            uint r_082 = (0u);
            ctx.N = (int)r_082 < 0;
            ctx.Z = r_082 == 0;
            ctx.R1 = (r_082);
            Scheduler.Cycles += JumpCycles(0x020D08F4, true);
            ctx.R14 = 0x020B8BBF;
            PushActiveCall(0x020B8BBE);
            Funcs.FUN_020D08F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8BBE)) return;
        cs_020B8BBE:;
            Scheduler.Cycles += FetchCycles(0x020B8BA0, 1, true) + FetchCycles(0x020B8BC0, 1, true);
            // FUN_020CFC74 is called on whatever FUN_020D08F4 left in the registers.
            Scheduler.Cycles += JumpCycles(0x020CFC74, true);
            ctx.R14 = 0x020B8BC3;
            PushActiveCall(0x020B8BC2);
            Funcs.FUN_020CFC74(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8BC2)) return;
        cs_020B8BC2:;
            Scheduler.Cycles += FetchCycles(0x020B8BC0, 4, true);
            uint a_089 = ctx.R4;
            uint b_089 = 0;
            uint r_085 = a_089 + b_089;
            ctx.C = r_085 < a_089;
            ctx.V = (((a_089 ^ r_085) & (b_089 ^ r_085)) >> 31) != 0;
            ctx.R0 = (r_085);
            uint r_090 = (1u);
            ctx.N = (int)r_090 < 0;
            ctx.Z = r_090 == 0;
            ctx.R1 = (r_090);
            Scheduler.Cycles += JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B8BCB;
            PushActiveCall(0x020B8BCA);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8BCA)) return;
        cs_020B8BCA:;
            Scheduler.Cycles += FetchCycles(0x020B8BC0, 2, true);
            Scheduler.Cycles += JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B8BCF;
            PushActiveCall(0x020B8BCE);
            Funcs.FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8BCE)) return;
        cs_020B8BCE:;
            Scheduler.Cycles += FetchCycles(0x020B8BC0, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x020B8BE8);
            // Same address the first routine passes to FUN_02026178, loaded from the pool word at
            // 0x020B8BE8.
            ctx.R0 = 0x02195B58;
            Scheduler.Cycles += JumpCycles(0x020261C4, true);
            ctx.R14 = 0x020B8BD5;
            PushActiveCall(0x020B8BD4);
            Funcs.FUN_020261C4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8BD4)) return;
        cs_020B8BD4:;
            Scheduler.Cycles += FetchCycles(0x020B8BC0, 3, true);
            uint a_107 = ctx.R4;
            uint b_107 = 0;
            uint r_103 = a_107 + b_107;
            ctx.N = (int)r_103 < 0;
            ctx.Z = r_103 == 0;
            ctx.C = r_103 < a_107;
            ctx.V = (((a_107 ^ r_103) & (b_107 ^ r_103)) >> 31) != 0;
            ctx.R0 = (r_103);
            Scheduler.Cycles += JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B8BDB;
            PushActiveCall(0x020B8BDA);
            Funcs.FUN_020CF3B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8BDA)) return;
        cs_020B8BDA:;
            Scheduler.Cycles += FetchCycles(0x020B8BC0, 3, true);
            uint a_111 = ctx.R4;
            uint b_111 = 0;
            uint r_107 = a_111 + b_111;
            ctx.N = (int)r_107 < 0;
            ctx.Z = r_107 == 0;
            ctx.C = r_107 < a_111;
            ctx.V = (((a_111 ^ r_107) & (b_111 ^ r_107)) >> 31) != 0;
            ctx.R0 = (r_107);
            // R0 is the object pointer again, reloaded from R4 because FUN_020CF3B4 may have
            // changed R0.
            Scheduler.Cycles += JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020B8BE1;
            PushActiveCall(0x020B8BE0);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8BE0)) return;
        cs_020B8BE0:;
            // The last block, 0x020B8BE0 to 0x020B8BE3, is two halfwords (move and POP) plus one
            // extra cycle.
            Scheduler.Cycles += 1L + FetchCycles(0x020B8BE0, 2, true);
            uint a_113 = ctx.R4;
            uint b_113 = 0;
            uint r_108 = a_113 + b_113;
            ctx.N = (int)r_108 < 0;
            ctx.Z = r_108 == 0;
            ctx.C = r_108 < a_113;
            ctx.V = (((a_113 ^ r_108) & (b_113 ^ r_108)) >> 31) != 0;
            ctx.R0 = (r_108);
            uint a_114 = ctx.R13;
            uint addr_114 = a_114;
            ctx.R4 = Read32(addr_114);
            uint target_114 = Read32(addr_114 + 4);
            Scheduler.Cycles -= SequentialSaving(addr_114, 2, false);
            ctx.R13 = a_114 + 8;
            Scheduler.Cycles += JumpCycles(target_114, (target_114 & 1) != 0);
            if ((target_114 & ~(uint)0x1) != savedLr) {
                // This routine's own body runs from 0x020B8BB2 up to 0x020B8BEC. A popped address
                // there that is not the entry LR raises JumpError.
                if ((target_114 & ~(uint)0x1) >= 0x020B8BB2 && (target_114 & ~(uint)0x1) < 0x020B8BEC) throw JumpError("FUN_020B8BB0", 0x020B8BE2, target_114);
                uint saved_tci_114 = ctx.R14;
                IndirectJump(ctx, target_114);
                TailJump(ctx, saved_tci_114, savedLr);
            }
            // The Thumb state is taken from bit 0 of the popped return address, as in the other
            // two routines.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (target_114 & 0x1) << 5, 0xFF);
        }
        #endregion
    }
}
