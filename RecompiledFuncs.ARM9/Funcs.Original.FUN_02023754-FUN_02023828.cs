/*
 * Four guest Thumb routines are emulated here, each working on the object pointed to by R0.
 * FUN_02023754 stores a constant at the object's first word. It then walks a chain reached from
 * offset 8, passing each element to FUN_0202318C, and finishes with FUN_0205799C. FUN_02023788 and
 * FUN_020237DC share a body. They store constants and reset fields, call a function through each
 * non-zero entry of a counted pointer table at offset 48, then call FUN_02026CE8 and FUN_020235F8.
 * FUN_02023788 also calls FUN_0205799C. FUN_02023828 returns the word at offset 44. Every routine
 * adds guest timing to Scheduler.Cycles and checks for due events. Each can re-enter at a stored
 * resume point while a resume is pending, and each picks its return path from the return address
 * it pops or holds in R14.
 */
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object in R0 and returns that same pointer in R0. R4 holds the object and R5
        /// holds the next chain element across calls, so the code counts on both still being valid
        /// when each call returns.
        /// </summary>
        public static void FUN_02023754(RecompContext ctx)
        {
            // __tail keeps the caller's return address with the Thumb bit cleared. The epilogue
            // compares against this value, not the current R14, because R14 is overwritten at each
            // call below.
            Recomp.NoteEntry(0x2023754U);
            uint __tail_0x2023754 = ctx.R14 & ~1U;
            // When a resume is pending, the first listed address for which TakePendingResume
            // returns true picks the label where execution goes on, skipping the prologue. The
            // order of the checks decides which one wins.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2023766U)) goto __resume_0x2023766;
                if (Recomp.TakePendingResume(0x202376EU)) goto __resume_0x202376E;
                if (Recomp.TakePendingResume(0x2023772U)) goto __resume_0x2023772;
                if (Recomp.TakePendingResume(0x2023774U)) goto __label_0x2023774;
                if (Recomp.TakePendingResume(0x202377EU)) goto __resume_0x202377E;
            }
            // Cycles are charged before NoteBlock and the event check, so HandleEvents sees the
            // cost of the block it is about to run.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023740U, 6, true) + CPUTiming.FetchCycles(0x2023760U, 1, true);
            Recomp.NoteBlock(ctx, 0x2023754U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2023754U);
            }
            // Pushes R3, R4, R5 and R14 as one 16-byte frame, lowest address first. For example,
            // with SP = 0x1000 they land at 0xFF0, 0xFF4, 0xFF8 and 0xFFC, and SP ends at 0xFF0.
            // The epilogue reads them back in the same order.
            uint sp = ctx.R13;
            uint addr = sp - 16U;
            Memory.Write32(addr + 0U, ctx.R3);
            Memory.Write32(addr + 4U, ctx.R4);
            Memory.Write32(addr + 8U, ctx.R5);
            Memory.Write32(addr + 12U, ctx.R14);
            // SequentialSaving is subtracted to credit back the cheaper sequential accesses of the
            // four stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16U;
            // The object pointer moves into R4 before R0 is reused for the constant and for the
            // chain pointer.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023784U);
            ctx.R0 = 0x20FA92CU;
            Memory.Write32(ctx.R4 + 0U, ctx.R0);
            // The word at object+8 is the chain head. If it is zero, the jump goes to the shared
            // test at 0x2023774, which then falls through to the final call with no loop passes.
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            uint uVar1 = ctx.R0;
            ctx.Z = uVar1 == 0U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023774U, true);
                goto __label_0x2023774;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023760U, 2, true);
            // A non-zero head is turned into head+8, and that address is what FUN_0202318C gets.
            // For example, a head of 0x02100000 gives R0 = 0x02100008.
            ctx.R0 = ctx.R0 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023774U, true);
            goto __label_0x2023774;
        __resume_0x2023766:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023760U, 3, true);
            Recomp.NoteBlock(ctx, 0x2023766U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2023766U);
            }
            // Reads the next link from the current address+8 into R5 before the call, because R0
            // is passed on to the call. The compare with zero leaves C set and V clear, and only Z
            // chooses the branch.
            ctx.R5 = Loads.Word(ctx.R0 + 8U);
            uint uVar2 = ctx.R5;
            uint uVar3 = 0U;
            uint uVar4 = uVar2 - uVar3;
            ctx.N = (int)uVar4 < 0;
            ctx.Z = uVar4 == 0U;
            ctx.C = uVar2 >= uVar3;
            ctx.V = (int)((uVar2 ^ uVar3) & (uVar2 ^ uVar4)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202376EU, true);
                goto __resume_0x202376E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023760U, 1, true);
            {
                // A non-zero next link is offset by 8, the same way the head was. A zero link
                // stays 0, which ends the loop at 0x2023774 once it moves into R0.
                uint __x = ctx.R5;
                uint __y = 8U;
                uint __r = __x + __y;
                ctx.N = (int)(__r) < 0;
                ctx.Z = __r == 0U;
                ctx.C = __r < __x;
                ctx.V = (int)((__x ^ __r) & (__y ^ __r)) < 0;
                ctx.R5 = __r;
            }
        __resume_0x202376E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023760U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202318CU, true);
            // R14 gets the return address with bit 0 set, so 0x2023772 becomes 0x2023773 and marks
            // a Thumb-state return.
            ctx.R14 = 0x2023773U;
            Recomp.PushActiveCall(0x2023772U);
            Funcs.FUN_0202318C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this call site can't resume it, the method
            // returns at once and leaves the frame on the guest stack for the unwind to handle.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023772U)) {
                return;
            }
        __resume_0x2023772:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023760U, 1, true);
            // The saved next link becomes the current address for the loop test.
            ctx.R0 = ctx.R5;
        __label_0x2023774:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023760U, 2, true);
            // Loop test shared by the first entry and every pass: a non-zero R0 runs another
            // element, and zero leaves the loop.
            uint uVar5 = ctx.R0;
            ctx.Z = uVar5 == 0U;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023766U, true);
                goto __resume_0x2023766;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023760U, 3, true);
            // Adding zero copies R4 into R0 and sets flags from it. C and V are always cleared
            // here, because a sum equal to its first operand can't be below it or change sign.
            uint uVar6 = ctx.R4;
            uint uVar7 = 0U;
            uint uVar8 = uVar6 + uVar7;
            ctx.N = (int)uVar8 < 0;
            ctx.Z = uVar8 == 0U;
            ctx.C = uVar8 < uVar6;
            ctx.V = (int)((uVar6 ^ uVar8) & (uVar7 ^ uVar8)) < 0;
            ctx.R0 = uVar8;
            // FUN_0205799C is called with the object itself in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799CU, true);
            ctx.R14 = 0x202377FU;
            Recomp.PushActiveCall(0x202377EU);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202377EU)) {
                return;
            }
        __resume_0x202377E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2023760U, 1, true) + CPUTiming.FetchCycles(0x2023780U, 1, true);
            uint uVar9 = ctx.R4;
            uint uVar10 = 0U;
            uint uVar11 = uVar9 + uVar10;
            ctx.N = (int)uVar11 < 0;
            ctx.Z = uVar11 == 0U;
            ctx.C = uVar11 < uVar9;
            ctx.V = (int)((uVar9 ^ uVar11) & (uVar10 ^ uVar11)) < 0;
            ctx.R0 = uVar11;
            uint uVar12 = ctx.R13;
            uint addr4 = uVar12;
            ctx.R3 = Memory.Read32(addr4 + 0U);
            ctx.R4 = Memory.Read32(addr4 + 4U);
            ctx.R5 = Memory.Read32(addr4 + 8U);
            uint uVar13 = Memory.Read32(addr4 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr4, 4, false);
            ctx.R13 = uVar12 + 16U;
            // uVar13 is the popped return address. If it matches the address captured at entry,
            // the switch and jump handling are skipped.
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar13, (uVar13 & 1U) != 0U);
            if ((uVar13 & ~1U) != __tail_0x2023754) {
            switch (uVar13 & ~1U) {
            case 0x2023766: goto __resume_0x2023766;
            case 0x202376E: goto __resume_0x202376E;
            case 0x2023774: goto __label_0x2023774;
            }
            // Any other target inside this routine's range 0x2023756 to 0x2023787 throws, because
            // only the three labels above can be re-entered. For example, 0x2023760 - 0x2023756 =
            // 10 < 50 throws. A target below the start wraps to a large unsigned value and is not
            // caught here.
            if ((uVar13 & ~1U) - 0x2023756U < 50U) {
                throw Recomp.JumpError("FUN_02023754", 0x2023780U, uVar13);
            }
            // For a target outside the routine, IndirectJump runs it and TailJump then deals with
            // the return towards the address captured at entry. Unless one of them throws, control
            // still goes on to the CPSR update.
            uint __tail_target_0x2023754 = ctx.R14;
            Recomp.IndirectJump(ctx, uVar13);
            Recomp.TailJump(ctx, __tail_target_0x2023754, __tail_0x2023754);
            }
            // Bit 5 of CPSR, the Thumb state bit, is replaced by bit 0 of the return address; the
            // mask 0xFFFFFFDF clears only that bit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((uVar13 & 1U) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Takes the object in R0 and returns it in R0. R5 holds the object and R4 holds the table
        /// index across every call.
        /// </summary>
        public static void FUN_02023788(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2023788U);
            uint __tail_0x2023788 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20237A4U)) goto __resume_0x20237A4;
                if (Recomp.TakePendingResume(0x20237B4U)) goto __resume_0x20237B4;
                if (Recomp.TakePendingResume(0x20237B6U)) goto __label_0x20237B6;
                if (Recomp.TakePendingResume(0x20237C2U)) goto __resume_0x20237C2;
                if (Recomp.TakePendingResume(0x20237C8U)) goto __resume_0x20237C8;
                if (Recomp.TakePendingResume(0x20237CEU)) goto __resume_0x20237CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023780U, 12, true) + CPUTiming.FetchCycles(0x20237A0U, 2, true);
            Recomp.NoteBlock(ctx, 0x2023788U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2023788U);
            }
            uint sp = ctx.R13;
            uint addr = sp - 16U;
            Memory.Write32(addr + 0U, ctx.R3);
            Memory.Write32(addr + 4U, ctx.R4);
            Memory.Write32(addr + 8U, ctx.R5);
            Memory.Write32(addr + 12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16U;
            // Fields reset: offset 0 gets 0x20FA964, offset 8 gets 0x20FA984, and offsets 24, 28
            // and 32 get zero.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20237D4U);
            ctx.R0 = 0x20FA964U;
            ctx.R4 = 0U;
            Memory.Write32(ctx.R5 + 0U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20237D8U);
            ctx.R0 = 0x20FA984U;
            Memory.Write32(ctx.R5 + 24U, ctx.R4);
            Memory.Write32(ctx.R5 + 8U, ctx.R0);
            // R4 is 0 here, so 0 - 1 wraps to 0xFFFFFFFF, and that value goes to offsets 40 and
            // 36.
            ctx.R0 = ctx.R4 - 0x1U;
            Memory.Write32(ctx.R5 + 28U, ctx.R4);
            Memory.Write32(ctx.R5 + 32U, ctx.R4);
            Memory.Write32(ctx.R5 + 40U, ctx.R0);
            Memory.Write32(ctx.R5 + 36U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20237B6U, true);
            goto __label_0x20237B6;
        __resume_0x20237A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20237A0U, 5, true);
            Recomp.NoteBlock(ctx, 0x20237A4U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20237A4U);
            }
            // R0 still holds the table pointer loaded at the loop test. Entry i is read from table
            // + 4 + i*4, because the table's first word is the count. For example, i = 2 reads
            // table+12.
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + 4U);
            uint uVar1 = ctx.R0;
            uint uVar2 = 0U;
            uint uVar3 = uVar1 - uVar2;
            ctx.N = (int)uVar3 < 0;
            ctx.Z = uVar3 == 0U;
            ctx.C = uVar1 >= uVar2;
            ctx.V = (int)((uVar1 ^ uVar2) & (uVar1 ^ uVar3)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20237B4U, true);
                goto __resume_0x20237B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20237A0U, 3, true);
            // For a non-zero entry, the word at offset 12 of the structure the entry points to is
            // the call target. The entry itself is passed in R0.
            ctx.R1 = Loads.Word(ctx.R0 + 0U);
            ctx.R1 = Loads.Word(ctx.R1 + 12U);
            uint uVar4 = ctx.R1;
            ctx.R14 = 0x20237B5U;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar4, (uVar4 & 1U) != 0U);
            ctx.R14 = 0x20237B5U;
            // This indirect call goes through LookupFunc without PushActiveCall, but it checks for
            // unwinding just like the direct calls do.
            Recomp.LookupFunc(uVar4)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20237B4U)) {
                return;
            }
        __resume_0x20237B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20237A0U, 1, true);
            ctx.R4 = ctx.R4 + 1U;
        __label_0x20237B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20237A0U, 4, true);
            // The table pointer and count are reloaded on every pass, so a callee may change R0
            // and R1, and a count changed during the loop is seen on the next test.
            ctx.R0 = Loads.Word(ctx.R5 + 48U);
            ctx.R1 = Loads.Word(ctx.R0 + 0U);
            uint uVar5 = ctx.R4;
            uint uVar6 = ctx.R1;
            uint uVar7 = uVar5 - uVar6;
            ctx.N = (int)uVar7 < 0;
            ctx.Z = uVar7 == 0U;
            ctx.C = uVar5 >= uVar6;
            ctx.V = (int)((uVar5 ^ uVar6) & (uVar5 ^ uVar7)) < 0;
            // The unsigned compare loops while R4 < count, so a count of 0 skips the body, and a
            // count of 3 visits indices 0, 1 and 2.
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20237A4U, true);
                goto __resume_0x20237A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20237A0U, 1, true) + CPUTiming.FetchCycles(0x20237C0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8U, true);
            ctx.R14 = 0x20237C3U;
            Recomp.PushActiveCall(0x20237C2U);
            // On loop exit, R0 still holds the table pointer and R1 the count when FUN_02026CE8 is
            // called.
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20237C2U)) {
                return;
            }
        __resume_0x20237C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20237C0U, 3, true);
            uint uVar8 = ctx.R5;
            uint uVar9 = 0U;
            uint uVar10 = uVar8 + uVar9;
            ctx.N = (int)uVar10 < 0;
            ctx.Z = uVar10 == 0U;
            ctx.C = uVar10 < uVar8;
            ctx.V = (int)((uVar8 ^ uVar10) & (uVar9 ^ uVar10)) < 0;
            ctx.R0 = uVar10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20235F8U, true);
            ctx.R14 = 0x20237C9U;
            Recomp.PushActiveCall(0x20237C8U);
            // FUN_020235F8 gets the object in R0, and so does FUN_0205799C after it.
            Funcs.FUN_020235F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20237C8U)) {
                return;
            }
        __resume_0x20237C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20237C0U, 3, true);
            uint uVar11 = ctx.R5;
            uint uVar12 = 0U;
            uint uVar13 = uVar11 + uVar12;
            ctx.N = (int)uVar13 < 0;
            ctx.Z = uVar13 == 0U;
            ctx.C = uVar13 < uVar11;
            ctx.V = (int)((uVar11 ^ uVar13) & (uVar12 ^ uVar13)) < 0;
            ctx.R0 = uVar13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799CU, true);
            ctx.R14 = 0x20237CFU;
            Recomp.PushActiveCall(0x20237CEU);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20237CEU)) {
                return;
            }
        __resume_0x20237CE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20237C0U, 2, true);
            uint uVar14 = ctx.R5;
            uint uVar15 = 0U;
            uint uVar16 = uVar14 + uVar15;
            ctx.N = (int)uVar16 < 0;
            ctx.Z = uVar16 == 0U;
            ctx.C = uVar16 < uVar14;
            ctx.V = (int)((uVar14 ^ uVar16) & (uVar15 ^ uVar16)) < 0;
            ctx.R0 = uVar16;
            uint uVar17 = ctx.R13;
            uint addr4 = uVar17;
            ctx.R3 = Memory.Read32(addr4 + 0U);
            ctx.R4 = Memory.Read32(addr4 + 4U);
            ctx.R5 = Memory.Read32(addr4 + 8U);
            uint uVar18 = Memory.Read32(addr4 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr4, 4, false);
            ctx.R13 = uVar17 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar18, (uVar18 & 1U) != 0U);
            // Same return check as the other routines: a popped address other than the one
            // captured at entry is treated as a jump.
            if ((uVar18 & ~1U) != __tail_0x2023788) {
            switch (uVar18 & ~1U) {
            case 0x20237A4: goto __resume_0x20237A4;
            case 0x20237B4: goto __resume_0x20237B4;
            case 0x20237B6: goto __label_0x20237B6;
            }
            // Targets from 0x202378A to 0x20237DB lie inside this routine and throw: 0x202378A +
            // 82 = 0x20237DC.
            if ((uVar18 & ~1U) - 0x202378AU < 82U) {
                throw Recomp.JumpError("FUN_02023788", 0x20237D0U, uVar18);
            }
            uint __tail_target_0x2023788 = ctx.R14;
            Recomp.IndirectJump(ctx, uVar18);
            Recomp.TailJump(ctx, __tail_target_0x2023788, __tail_0x2023788);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((uVar18 & 1U) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Runs the same field reset, table loop and FUN_02026CE8 and FUN_020235F8 calls as
        /// FUN_02023788, but without the FUN_0205799C call. It returns the object in R0.
        /// </summary>
        public static void FUN_020237DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20237DCU);
            uint __tail_0x20237DC = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20237F8U)) goto __resume_0x20237F8;
                if (Recomp.TakePendingResume(0x2023808U)) goto __resume_0x2023808;
                if (Recomp.TakePendingResume(0x202380AU)) goto __label_0x202380A;
                if (Recomp.TakePendingResume(0x2023816U)) goto __resume_0x2023816;
                if (Recomp.TakePendingResume(0x202381CU)) goto __resume_0x202381C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20237C0U, 2, true) + CPUTiming.FetchCycles(0x20237E0U, 12, true);
            Recomp.NoteBlock(ctx, 0x20237DCU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20237DCU);
            }
            uint sp = ctx.R13;
            uint addr = sp - 16U;
            Memory.Write32(addr + 0U, ctx.R3);
            Memory.Write32(addr + 4U, ctx.R4);
            Memory.Write32(addr + 8U, ctx.R5);
            Memory.Write32(addr + 12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16U;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023820U);
            // The same constants and offsets as FUN_02023788 are written, and offsets 36 and 40
            // get 0xFFFFFFFF from 0 - 1.
            ctx.R0 = 0x20FA964U;
            ctx.R4 = 0U;
            Memory.Write32(ctx.R5 + 0U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023824U);
            ctx.R0 = 0x20FA984U;
            Memory.Write32(ctx.R5 + 24U, ctx.R4);
            Memory.Write32(ctx.R5 + 8U, ctx.R0);
            ctx.R0 = ctx.R4 - 0x1U;
            Memory.Write32(ctx.R5 + 28U, ctx.R4);
            Memory.Write32(ctx.R5 + 32U, ctx.R4);
            Memory.Write32(ctx.R5 + 40U, ctx.R0);
            Memory.Write32(ctx.R5 + 36U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202380AU, true);
            goto __label_0x202380A;
        __resume_0x20237F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20237E0U, 4, true) + CPUTiming.FetchCycles(0x2023800U, 1, true);
            Recomp.NoteBlock(ctx, 0x20237F8U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20237F8U);
            }
            // Entry i sits at table + 4 + 4*i, with R0 left holding the table pointer by the loop
            // test.
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + 4U);
            uint uVar1 = ctx.R0;
            uint uVar2 = 0U;
            uint uVar3 = uVar1 - uVar2;
            ctx.N = (int)uVar3 < 0;
            ctx.Z = uVar3 == 0U;
            ctx.C = uVar1 >= uVar2;
            ctx.V = (int)((uVar1 ^ uVar2) & (uVar1 ^ uVar3)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023808U, true);
                goto __resume_0x2023808;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023800U, 3, true);
            ctx.R1 = Loads.Word(ctx.R0 + 0U);
            ctx.R1 = Loads.Word(ctx.R1 + 12U);
            uint uVar4 = ctx.R1;
            ctx.R14 = 0x2023809U;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar4, (uVar4 & 1U) != 0U);
            ctx.R14 = 0x2023809U;
            Recomp.LookupFunc(uVar4)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023808U)) {
                return;
            }
        __resume_0x2023808:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023800U, 1, true);
            ctx.R4 = ctx.R4 + 1U;
        __label_0x202380A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023800U, 4, true);
            // The count at the table's first word is re-read on each pass. The loop runs while the
            // unsigned index is below it.
            ctx.R0 = Loads.Word(ctx.R5 + 48U);
            ctx.R1 = Loads.Word(ctx.R0 + 0U);
            uint uVar5 = ctx.R4;
            uint uVar6 = ctx.R1;
            uint uVar7 = uVar5 - uVar6;
            ctx.N = (int)uVar7 < 0;
            ctx.Z = uVar7 == 0U;
            ctx.C = uVar5 >= uVar6;
            ctx.V = (int)((uVar5 ^ uVar6) & (uVar5 ^ uVar7)) < 0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20237F8U, true);
                goto __resume_0x20237F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023800U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8U, true);
            ctx.R14 = 0x2023817U;
            Recomp.PushActiveCall(0x2023816U);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023816U)) {
                return;
            }
        __resume_0x2023816:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023800U, 3, true);
            uint uVar8 = ctx.R5;
            uint uVar9 = 0U;
            uint uVar10 = uVar8 + uVar9;
            ctx.N = (int)uVar10 < 0;
            ctx.Z = uVar10 == 0U;
            ctx.C = uVar10 < uVar8;
            ctx.V = (int)((uVar8 ^ uVar10) & (uVar9 ^ uVar10)) < 0;
            ctx.R0 = uVar10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20235F8U, true);
            ctx.R14 = 0x202381DU;
            Recomp.PushActiveCall(0x202381CU);
            // This is the last call in this routine. Once it returns, R0 is reloaded with the
            // object and the frame is popped.
            Funcs.FUN_020235F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202381CU)) {
                return;
            }
        __resume_0x202381C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2023800U, 2, true);
            uint uVar11 = ctx.R5;
            uint uVar12 = 0U;
            uint uVar13 = uVar11 + uVar12;
            ctx.N = (int)uVar13 < 0;
            ctx.Z = uVar13 == 0U;
            ctx.C = uVar13 < uVar11;
            ctx.V = (int)((uVar11 ^ uVar13) & (uVar12 ^ uVar13)) < 0;
            ctx.R0 = uVar13;
            uint uVar14 = ctx.R13;
            uint addr4 = uVar14;
            ctx.R3 = Memory.Read32(addr4 + 0U);
            ctx.R4 = Memory.Read32(addr4 + 4U);
            ctx.R5 = Memory.Read32(addr4 + 8U);
            uint uVar15 = Memory.Read32(addr4 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr4, 4, false);
            ctx.R13 = uVar14 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar15, (uVar15 & 1U) != 0U);
            if ((uVar15 & ~1U) != __tail_0x20237DC) {
            switch (uVar15 & ~1U) {
            case 0x20237F8: goto __resume_0x20237F8;
            case 0x2023808: goto __resume_0x2023808;
            case 0x202380A: goto __label_0x202380A;
            }
            // Targets from 0x20237DE to 0x2023827 fall inside the routine and throw: 0x20237DE +
            // 74 = 0x2023828.
            if ((uVar15 & ~1U) - 0x20237DEU < 74U) {
                throw Recomp.JumpError("FUN_020237DC", 0x202381EU, uVar15);
            }
            uint __tail_target_0x20237DC = ctx.R14;
            Recomp.IndirectJump(ctx, uVar15);
            Recomp.TailJump(ctx, __tail_target_0x20237DC, __tail_0x20237DC);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((uVar15 & 1U) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// A leaf with no stack frame and no resume points: it replaces R0 with the word at R0+44
        /// and returns through R14.
        /// </summary>
        public static void FUN_02023828(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2023828U);
            uint __tail_0x2023828 = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023820U, 2, true);
            Recomp.NoteBlock(ctx, 0x2023828U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2023828U);
            }
            // For example, an object at 0x02100000 reads its result from 0x0210002C.
            ctx.R0 = Loads.Word(ctx.R0 + 44U);
            uint uVar1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar1, (uVar1 & 1U) != 0U);
            if ((uVar1 & ~1U) != __tail_0x2023828) {
            // Only 0x202382A and 0x202382B, the routine's remaining bytes, count as internal
            // targets and throw.
            if ((uVar1 & ~1U) - 0x202382AU < 2U) {
                throw Recomp.JumpError("FUN_02023828", 0x202382AU, uVar1);
            }
            uint __tail_target_0x2023828 = ctx.R14;
            Recomp.IndirectJump(ctx, uVar1);
            Recomp.TailJump(ctx, __tail_target_0x2023828, __tail_0x2023828);
            }
            // The Thumb bit is taken from ctx.R14 here rather than uVar1. After the IndirectJump
            // and TailJump branch, this line runs on whatever value R14 holds by then.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0xFF);
            return;
        }
    }
}
