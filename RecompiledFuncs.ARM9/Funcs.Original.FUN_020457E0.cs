/*
 * Runs a guest Thumb routine that takes a zero-terminated list of words in r0 and three bit masks
 * in r1, r2 and r3. It builds 16 work slots inside the block returned by FUN_02026C94. Each
 * nonzero list entry whose index bit is set in the r1 mask gets the next free slot, and that slot
 * is prepared through FUN_020624A8 or FUN_02062454 (chosen by the r3 mask), then FUN_0206F4FC and
 * FUN_020258D4. The prepared slot pointers go, zero-terminated, to FUN_0205CC94 together with the
 * r2 value. A non-negative result is mapped back to the matching list index. The block is then
 * passed to FUN_02026CE8, and the mapped index or the negative result is returned in r0.
 */
namespace RecompiledFuncs.ARM9;

using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;
using Shifter = LibRecomp.Shifter;

public static partial class Funcs
{
    public static partial class Original
    {
        /// 33839072-33839252
        public static void FUN_020457E0(RecompContext ctx)
        {
            // Keeps the caller's return address with the Thumb bit cleared; the epilogue compares
            // the popped pc with it.
            uint __ra = ctx.R14 & ~1u;
            Recomp.NoteEntry(0x020457E0);

            // The resume table covers call return sites and also the branch targets that start
            // blocks, so an unwind can re-enter at any of them without rerunning the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020457F4)) goto SubCall_0;
                if (Recomp.TakePendingResume(0x020457FE)) goto SubCall_1;
                if (Recomp.TakePendingResume(0x02045816)) goto SubCall_2;
                if (Recomp.TakePendingResume(0x0204583A)) goto SubCall_3;
                if (Recomp.TakePendingResume(0x0204583C)) goto SubCall_4;
                if (Recomp.TakePendingResume(0x02045840)) goto SubCall_5;
                if (Recomp.TakePendingResume(0x02045848)) goto SubCall_6;
                if (Recomp.TakePendingResume(0x0204585C)) goto SubCall_7;
                if (Recomp.TakePendingResume(0x02045868)) goto SubCall_8;
                if (Recomp.TakePendingResume(0x0204586A)) goto SubCall_9;
                if (Recomp.TakePendingResume(0x02045880)) goto SubCall_10;
                if (Recomp.TakePendingResume(0x0204588A)) goto SubCall_11;
                if (Recomp.TakePendingResume(0x02045890)) goto SubCall_12;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020457E0, 10, true);

            Recomp.NoteBlock(ctx, 0x020457E0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020457E0);

            // 020457E0: push {r4, r5, r6, r7, lr}
            uint sp020457E0 = ctx.R13;
            uint addr020457E0 = sp020457E0 - 20;
            Memory.Write32(addr020457E0, ctx.R4);
            Memory.Write32(addr020457E0 + 4, ctx.R5);
            Memory.Write32(addr020457E0 + 8, ctx.R6);
            Memory.Write32(addr020457E0 + 12, ctx.R7);
            Memory.Write32(addr020457E0 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr020457E0, 5, true);
            // After this push and the 0x11C reservation the frame spans 304 bytes. The stack holds
            // the incoming r1, r2 and r3 at sp+4, sp+8 and sp+0xC, the block at sp+0x18, and four
            // 16-word tables at sp+0x1C, sp+0x5C, sp+0x9C and sp+0xDC.
            ctx.R13 = sp020457E0 - 20;

            // 020457E2: sub sp, #0x11c
            ctx.R13 = ctx.R13 - 0x11C;

            // 020457E4: add r7, r0, #0
            uint add020457EE = ctx.R0;
            uint add020457EE_shifter = 0;
            uint add020457EE_result = add020457EE + add020457EE_shifter;
            ctx.V = (int)((add020457EE ^ add020457EE_result) & (add020457EE_shifter ^ add020457EE_result)) < 0;
            // r7 keeps the list pointer for the whole routine; an add of zero leaves V false.
            ctx.R7 = add020457EE_result;

            // 020457E6: mov r0, #0x3e
            ctx.R0 = 0x3e;

            // 020457E8: lsl r0, r0, #6
            uint mov020457EE = ctx.R0 << 6;
            ctx.N = (int)mov020457EE < 0;
            ctx.Z = mov020457EE == 0;
            // For a left shift by 6, the carry is bit 26 of the source (32 - 6); here 0x3E << 6 =
            // 0xF80 = 3968.
            ctx.C = (ctx.R0 & (1 << 26)) != 0;
            ctx.R0 = mov020457EE;

            // 020457EA: str r1, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4, ctx.R1);

            // 020457EC: str r2, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8, ctx.R2);

            // 020457EE: str r3, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12, ctx.R3);

            // 020457F0: bl 0x02026c94
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026C94, true);
            ctx.R14 = 0x020457F5;
            Recomp.PushActiveCall(0x020457F4);
            Funcs.FUN_02026C94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020457F4)) return;
        // The call's result in r0 is stored at sp+0x18 so FUN_02026CE8 can receive it at the end;
        // r5 then walks through it as a slot pointer.
        SubCall_0:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020457E0, 5, true);

            // 020457F4: str r0, [sp, #0x18]
            Memory.Write32(ctx.R13 + 24, ctx.R0);

            // 020457F6: mov r5, r0
            ctx.R5 = ctx.R0;

            // 020457F8: mov r4, #0
            ctx.R4 = 0;

            // 020457FA: add r2, sp, #0x5c
            ctx.R2 = ctx.R13 + 92;

            // 020457FC: add r0, sp, #0x1c
            ctx.R0 = ctx.R13 + 28;

        // For each i from 0 to 15, sp+0x5C[i] = block + 248*i and sp+0x1C[i] = that slot + 124; 16
        // slots of 248 bytes span exactly the 3968 bytes passed earlier.
        SubCall_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020457E0, 1, true) + CPUTiming.FetchCycles(0x02045800, 8, true);
            Recomp.NoteBlock(ctx, 0x020457FE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020457FE);

            // 020457FE: mov r1, r5
            ctx.R1 = ctx.R5;

            // 02045800: lsl r3, r4, #2
            ctx.R3 = ctx.R4 << 2;

            // 02045802: add r1, #0x7c
            ctx.R1 = ctx.R1 + 124;

            // 02045804: str r5, [r2, r3]
            Memory.Write32(ctx.R2 + ctx.R3, ctx.R5);

            // 02045806: add r4, #1
            ctx.R4 = ctx.R4 + 1;

            // 02045808: add r5, #0xf8
            ctx.R5 = ctx.R5 + 248;

            // 0204580A: str r1, [r0, r3]
            Memory.Write32(ctx.R0 + ctx.R3, ctx.R1);

            // 0204580C: cmp r4, #0x10
            uint cmp02045812 = ctx.R4;
            uint cmp02045812_b = 16;
            uint cmp02045812_result = cmp02045812 - cmp02045812_b;
            ctx.N = (int)cmp02045812_result < 0;
            // Only N and V are needed because blt branches when N != V; when r4 reaches 16 the
            // difference is 0, both flags are false, and the loop exits.
            ctx.V = (int)((cmp02045812 ^ cmp02045812_b) & (cmp02045812 ^ cmp02045812_result)) < 0;

            // 0204580E: blt 0x20457fe
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020457FE, true);
                goto SubCall_1;
            }
            // r5 becomes the list index and r4 the count of slots used; control enters at the list
            // test rather than the loop body.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045800, 3, true);

            // 02045810: mov r5, #0
            ctx.R5 = 0;

            // 02045812: mov r4, #0
            ctx.R4 = 0;

            // 02045814: b 0x204586a
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204586A, true);
            goto SubCall_9;

        // Each pass handles list entry r5; r2 still holds r5*4 from the list test, and the word
        // load below reuses it.
        SubCall_2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02045800, 5, true);
            Recomp.NoteBlock(ctx, 0x02045816);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02045816);

            // 02045816: mov r3, #1
            ctx.R3 = 1;

            // 02045818: lsl r3, r5
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R5 & 255);

            // 0204581A: ldr r0, [sp, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 4);

            // 0204581C: tst r3, r0
            uint and0204585A = ctx.R0 & ctx.R3;
            // A clear bit in the r1 mask skips the entry; r4 is not advanced, so the entry uses no
            // slot.
            ctx.Z = and0204585A == 0;

            // 0204581E: beq 0x2045868
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02045868, true);
                goto SubCall_8;
            }
            // r6 = r4*4 indexes all four tables for the slot now being filled.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045820, 11, true);

            // 02045820: lsl r6, r4, #2
            ctx.R6 = ctx.R4 << 2;

            // 02045822: add r0, sp, #0x5c
            ctx.R0 = ctx.R13 + 92;

            // 02045824: ldr r1, [r0, r6]
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R6);

            // 02045826: mov r0, #0
            ctx.R0 = 0;

            // 02045828: str r1, [sp, #0x14]
            Memory.Write32(ctx.R13 + 20, ctx.R1);

            // 0204582A: add r1, #0x7a
            uint add0204582C = ctx.R1;
            uint add0204582C_shifter = 122;
            uint add0204582C_result = add0204582C + add0204582C_shifter;
            ctx.C = add0204582C_result < add0204582C;
            ctx.V = (int)((add0204582C ^ add0204582C_result) & (add0204582C_shifter ^ add0204582C_result)) < 0;
            // r1 now points 122 bytes into the slot; the halfword there is zeroed, and r1 stays at
            // that address as the second argument of the next call.
            ctx.R1 = add0204582C_result;

            // 0204582C: strh r0, [r1]
            Memory.Write16(ctx.R1, (ushort)ctx.R0);

            // 0204582E: ldr r0, [sp, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 12);

            // 02045830: tst r0, r3
            uint tst02045820 = ctx.R0 & ctx.R3;
            ctx.N = (int)tst02045820 < 0;
            // The r3 mask, tested with the same index bit, picks which of the two calls prepares
            // the slot; the list entry itself goes in r0.
            ctx.Z = tst02045820 == 0;

            // 02045832: ldr r0, [r7, r2]
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R2);

            // 02045834: beq 0x204583c
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204583C, true);
                goto SubCall_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045820, 2, true);

            // 02045836: bl 0x020624a8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020624A8, true);
            ctx.R14 = 0x0204583B;
            Recomp.PushActiveCall(0x0204583A);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204583A)) return;
        SubCall_3:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045820, 1, true);

            // 0204583A: b 0x2045840
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02045840, true);
            // Both paths meet at SubCall_5, where FUN_0206F4FC is called with whatever r0 the
            // chosen call returned.
            goto SubCall_5;

        SubCall_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045820, 2, true);

            // 0204583C: bl 0x02062454
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02062454, true);
            ctx.R14 = 0x02045841;
            Recomp.PushActiveCall(0x02045840);
            Funcs.FUN_02062454(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02045840)) return;

        SubCall_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045840, 4, true);

            // 02045840: ldr r1, [sp, #0x14]
            ctx.R1 = Loads.Word(ctx.R13 + 20);

            // 02045842: mov r2, #0x3d
            uint mov0204584C = 0x3d;
            ctx.N = (int)mov0204584C < 0;
            ctx.Z = mov0204584C == 0;
            // FUN_0206F4FC gets the slot base in r1 and 61 in r2.
            ctx.R2 = mov0204584C;

            // 02045844: bl 0x0206f4fc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F4FC, true);
            ctx.R14 = 0x02045849;
            Recomp.PushActiveCall(0x02045848);
            Funcs.FUN_0206F4FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02045848)) return;
        SubCall_6:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045840, 10, true);

            // 02045848: add r0, sp, #0x1c
            ctx.R0 = ctx.R13 + 28;

            // 0204584A: ldr r0, [r0, r6]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);

            // 0204584C: ldr r2, [sp, #0x14]
            ctx.R2 = Loads.Word(ctx.R13 + 20);

            // 0204584E: str r0, [sp, #0x10]
            Memory.Write32(ctx.R13 + 16, ctx.R0);

            // 02045850: ldr r1, [sp, #0x10]
            ctx.R1 = Loads.Word(ctx.R13 + 16);

            // 02045852: mov r0, #0
            ctx.R0 = 0;

            // 02045854: mov r3, #0x3d
            uint mov02045858 = 0x3d;
            ctx.N = (int)mov02045858 < 0;
            ctx.Z = mov02045858 == 0;
            // The call gets r0 = 0, r1 = slot + 124, r2 = slot base and r3 = 61; the zero stored
            // at [sp] is a fifth, stack-passed argument under the ARM calling convention.
            ctx.R3 = mov02045858;

            // 02045856: str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);

            // 02045858: bl 0x020258d4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020258D4, true);
            ctx.R14 = 0x0204585D;
            Recomp.PushActiveCall(0x0204585C);
            Funcs.FUN_020258D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204585C)) return;
        SubCall_7:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045840, 2, true) + CPUTiming.FetchCycles(0x02045860, 4, true);

            // 0204585C: ldr r1, [sp, #0x10]
            ctx.R1 = Loads.Word(ctx.R13 + 16);

            // 0204585E: add r0, sp, #0xdc
            ctx.R0 = ctx.R13 + 220;

            // 02045860: str r1, [r0, r6]
            Memory.Write32(ctx.R0 + ctx.R6, ctx.R1);

            // 02045862: add r0, sp, #0x9c
            ctx.R0 = ctx.R13 + 156;

            // 02045864: str r5, [r0, r6]
            Memory.Write32(ctx.R0 + ctx.R6, ctx.R5);

            // 02045866: add r4, #1
            ctx.R4 = ctx.R4 + 1;

        SubCall_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045860, 1, true);

            // 02045868: add r5, #1
            ctx.R5 = ctx.R5 + 1;

        SubCall_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045860, 4, true);

            // 0204586A: lsl r2, r5, #2
            ctx.R2 = ctx.R5 << 2;

            // 0204586C: ldr r0, [r7, r2]
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R2);

            // 0204586E: cmp r0, #0
            uint cmp02045866 = ctx.R0;
            uint cmp02045866_b = 0;
            uint cmp02045866_result = cmp02045866 - cmp02045866_b;
            ctx.Z = cmp02045866_result == 0;
            ctx.C = cmp02045866 >= cmp02045866_b;
            // A zero entry ends the list: bne loops back only while the word at r7 + r5*4 is
            // nonzero.
            ctx.V = (int)((cmp02045866 ^ cmp02045866_b) & (cmp02045866 ^ cmp02045866_result)) < 0;

            // 02045870: bne 0x2045816
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02045816, true);
                goto SubCall_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045860, 7, true);

            // 02045872: mov r2, #0
            ctx.R2 = 0;

            // 02045874: lsl r1, r4, #2
            uint lsl02045870 = ctx.R4 << 2;
            ctx.N = (int)lsl02045870 < 0;
            ctx.Z = lsl02045870 == 0;
            // For a shift by 2, the carry is bit 30 of r4.
            ctx.C = (ctx.R4 & (1 << 30)) != 0;
            ctx.R1 = lsl02045870;

            // 02045876: add r0, sp, #0xdc
            ctx.R0 = ctx.R13 + 220;

            // 02045878: str r2, [r0, r1]
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);

            // 0204587A: ldr r1, [sp, #0x8]
            ctx.R1 = Loads.Word(ctx.R13 + 8);

            // 0204587C: bl 0x0205cc94
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC94, true);
            ctx.R14 = 0x02045881;
            Recomp.PushActiveCall(0x02045880);
            Funcs.FUN_0205CC94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02045880)) return;
        SubCall_10:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045880, 2, true);

            // 02045880: add r4, r0, #0
            uint add02045876 = ctx.R0;
            uint add02045876_shifter = 0;
            uint add02045876_result = add02045876 + add02045876_shifter;
            ctx.N = (int)add02045876_result < 0;
            ctx.Z = add02045876_result == 0;
            ctx.C = add02045876_result < add02045876;
            ctx.V = (int)((add02045876 ^ add02045876_result) & (add02045876_shifter ^ add02045876_result)) < 0;
            // The add of zero copies the result and sets N from its sign, which bmi tests next.
            ctx.R4 = add02045876_result;
            uint lsl02045878;

            // 02045882: bmi 0x204588a
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204588A, true);
                goto SubCall_11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045880, 3, true);

            // 02045884: lsl r1, r4, #2
            lsl02045878 = ctx.R4 << 2;
            ctx.N = (int)lsl02045878 < 0;
            ctx.Z = lsl02045878 == 0;
            ctx.C = (ctx.R4 & (1 << 30)) != 0;
            ctx.R1 = lsl02045878;

            // 02045886: add r0, sp, #0x9c
            ctx.R0 = ctx.R13 + 156;

            // 02045888: ldr r4, [r0, r1]
            ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);

        SubCall_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045880, 3, true);

            // 0204588A: ldr r0, [sp, #0x18]
            ctx.R0 = Loads.Word(ctx.R13 + 24);

            // 0204588C: bl 0x02026ce8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x02045891;
            Recomp.PushActiveCall(0x02045890);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02045890)) return;
        SubCall_12:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02045880, 3, true);

            // 02045890: add r0, r4, #0
            uint add02045884 = ctx.R4;
            uint add02045884_shifter = 0;
            uint add02045884_result = add02045884 + add02045884_shifter;
            ctx.N = (int)add02045884_result < 0;
            ctx.Z = add02045884_result == 0;
            ctx.C = add02045884_result < add02045884;
            ctx.V = (int)((add02045884 ^ add02045884_result) & (add02045884_shifter ^ add02045884_result)) < 0;
            ctx.R0 = add02045884_result;

            // 02045892: add sp, #0x11c
            ctx.R13 = ctx.R13 + 284;

            // 02045894: pop {r4, r5, r6, r7, pc}
            uint sp02045884 = ctx.R13;
            uint addr02045884 = sp02045884;
            ctx.R4 = Memory.Read32(addr02045884);
            ctx.R5 = Memory.Read32(addr02045884 + 4);
            ctx.R6 = Memory.Read32(addr02045884 + 8);
            ctx.R7 = Memory.Read32(addr02045884 + 12);
            uint tmp02045884 = Memory.Read32(addr02045884 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr02045884, 5, false);
            ctx.R13 = sp02045884 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp02045884, (tmp02045884 & 1) != 0);
            if ((tmp02045884 & ~1u) != __ra)
            {
                switch (tmp02045884 & ~1u)
                {
                    // A popped target that is a block start in this routine continues at the
                    // matching label instead of leaving the method.
                    case 0x020457FE:
                        goto SubCall_1;
                    case 0x02045816:
                        goto SubCall_2;
                    case 0x0204583C:
                        goto SubCall_4;
                    case 0x02045840:
                        goto SubCall_5;
                    case 0x02045868:
                        goto SubCall_8;
                    case 0x0204586A:
                        goto SubCall_9;
                    case 0x0204588A:
                        goto SubCall_11;
                }
                // Other targets from 0x020457E2 up to 0x02045895 raise JumpError, since they fall
                // inside this routine but not at a block start.
                if ((tmp02045884 & ~1u) - 0x020457E2u < 180u)
                    throw Recomp.JumpError("FUN_020457E0", 0x02045894, tmp02045884);
                uint tmp = ctx.R14;
                Recomp.IndirectJump(ctx, tmp02045884);
                Recomp.TailJump(ctx, tmp, __ra);
            }
            // CPSR bit 5 (the Thumb flag) follows bit 0 of the popped value.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp02045884 & 1u) << 5), 0xff);
        }
    }
}
