/*
 * Three Thumb routines run here against a RecompContext register file, emulated memory and the
 * scheduler's cycle counter, and each follows the same frame: note the entry, jump to a saved
 * call-return label if a resume is pending, push registers, run the body, then pop the saved
 * return address and route it. The first stores a fixed word as the first word of the object in
 * r0, calls slot 0x18 of the table reached through r1, keeps r1 at offset 0x18 of the object and
 * then calls slot 0x14 of the object's own table. The second, for each nonzero pointer at offsets
 * 0x24 and 0x28 of the object in r0, calls slot 0x2C or slot 0x18 of that pointer's table,
 * depending on whether r1 is nonzero. The third calls FUN_0206BC60 with r0 unchanged, and only
 * when both of those pointers are nonzero.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ARM9: 0x0206C8DC
        /// Callees: FUN_0202B040
        /// </summary>
        public static void FUN_0206C8DC(RecompContext ctx)
        {
            // 33999068 is this routine's own address, 0x0206C8DC. uVar1 keeps the caller's return
            // address with bit 0 cleared, and each pop compares against it to recognise a normal
            // return.
            Recomp.NoteEntry(33999068);
            uint uVar1 = ctx.R14 & ~1u;
            // When an unwind is resuming, each TakePendingResume tests one call-return address of
            // this routine and jumps to the label after that call. The push below is skipped
            // because the frame already sits on the emulated stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33999078)) goto callRet_1;
                if (Recomp.TakePendingResume(33999090)) goto callRet_2;
                if (Recomp.TakePendingResume(33999104)) goto callRet_3;
            }
            // The entry block's fetch cost is charged first, so a due event is handled before any
            // register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(33999040, 2, true) + CPUTiming.FetchCycles(33999072, 3, true);
            Recomp.NoteBlock(ctx, 33999068);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33999068); }
            // push r3-r5, r14
            uint uVar2 = ctx.R13;
            // Frame layout: r3 at sp-16, r4 at sp-12, r5 at sp-8 and the return address at sp-4.
            // The pop loop reads the words back at the same offsets, so the two must stay in step.
            uint uVar3 = uVar2 - 16;
            Memory.Write32(uVar3, ctx.R3);
            Memory.Write32(uVar3 + 4, ctx.R4);
            Memory.Write32(uVar3 + 8, ctx.R5);
            Memory.Write32(uVar3 + 12, ctx.R14);
            // The cost is reduced by SequentialSaving for four words written in sequence from
            // uVar3, and the pops make the same call with false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3, 4, true);
            ctx.R13 = uVar2 - 16;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // adds r4, r1, #0x0
            uint uVar4 = ctx.R1;
            // Adding zero can never produce uVar6 < uVar4, and it cannot overflow, so C and V
            // always end clear while N and Z follow r1. For example, r1 = 0x80000000 gives N=1,
            // Z=0, C=0, V=0.
            uint uVar5 = 0u;
            uint uVar6 = uVar4 + uVar5;
            ctx.N = (int)uVar6 < 0;
            ctx.Z = (uVar6 == 0);
            ctx.C = uVar6 < uVar4;
            ctx.V = (int)((uVar4 ^ uVar6) & (uVar5 ^ uVar6)) < 0;
            ctx.R4 = uVar6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33730624, true);
            // bl FUN_0202b040
            ctx.R14 = 33999079;
            Recomp.PushActiveCall(33999078);
            FUN_0202B040(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this routine is not its target, returning here
            // lets the unwind keep travelling outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33999078)) return;
            callRet_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33999072, 6, true);
            // After the call, the ldr below stores a fixed literal as the first word of the object
            // at r5, which is the caller's r0. The second indirect call reads that word back to
            // find its table.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33999108);
            // ldr r0, =0x02100C58
            ctx.R0 = 34606168;
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // r0 becomes r4, the caller's r1. r1 then reads r4's first word and, from that address
            // plus 0x18, a function pointer. LookupFunc maps that pointer to a translated method,
            // and its bit 0 tells JumpCycles whether the target is Thumb.
            uint uVar7 = ctx.R4;
            uint uVar8 = 0u;
            uint uVar9 = uVar7 + uVar8;
            ctx.N = (int)uVar9 < 0;
            ctx.Z = (uVar9 == 0);
            ctx.C = uVar9 < uVar7;
            ctx.V = (int)((uVar7 ^ uVar9) & (uVar8 ^ uVar9)) < 0;
            ctx.R0 = uVar9;
            ctx.R1 = Loads.Word(ctx.R0);
            // ldr r1, [r1, #0x18]
            ctx.R1 = Loads.Word(ctx.R1 + 24);
            uint uVar10 = ctx.R1;
            // R14 is written both before and after JumpCycles, and the callee sees 33999091, the
            // Thumb-marked address of callRet_2.
            ctx.R14 = 33999091;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar10, (uVar10 & 1) != 0);
            ctx.R14 = 33999091;
            Recomp.LookupFunc(uVar10).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33999090)) return;
            callRet_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33999072, 7, true);
            // The caller's r1, still in r4 after the call, is stored at offset 0x18 of the object
            // in r5.
            Memory.Write32(ctx.R5 + 24, ctx.R4);
            uint uVar12 = ctx.R5;
            uint uVar13 = 0u;
            uint uVar14 = uVar12 + uVar13;
            ctx.C = uVar14 < uVar12;
            ctx.V = (int)((uVar12 ^ uVar14) & (uVar13 ^ uVar14)) < 0;
            ctx.R0 = uVar14;
            // r3 reads the object's first word, which is the literal stored after callRet_1 unless
            // the first call changed it, and then the function at offset 0x14 of that table. The
            // call receives r0 = object, r1 = 1 and r2 = 1.
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R1 = 1;
            ctx.R3 = Loads.Word(ctx.R3 + 20);
            // The flags come from moving 1, so N and Z both end clear.
            uint uVar15 = 1u;
            ctx.N = (int)uVar15 < 0;
            ctx.Z = (uVar15 == 0);
            ctx.R2 = uVar15;
            uint uVar16 = ctx.R3;
            ctx.R14 = 33999105;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar16, (uVar16 & 1) != 0);
            ctx.R14 = 33999105;
            Recomp.LookupFunc(uVar16).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33999104)) return;
            callRet_3:
            uint uVar22;
            uint uVar23;
            // Each pass sets r0 = r5, so the object pointer is returned in r0, then pops the
            // frame. A popped address equal to uVar1 ends at done. 33999090 re-enters callRet_2,
            // and 33999104 (callRet_3) repeats the pop.
            do
            {
                // pop r3-r5, pc
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33999104, 2, true);
                uint uVar17 = ctx.R5;
                uint uVar18 = 0u;
                uint uVar19 = uVar17 + uVar18;
                ctx.N = (int)uVar19 < 0;
                ctx.Z = (uVar19 == 0);
                ctx.C = uVar19 < uVar17;
                ctx.V = (int)((uVar17 ^ uVar19) & (uVar18 ^ uVar19)) < 0;
                ctx.R0 = uVar19;
                uint uVar20 = ctx.R13;
                uint uVar21 = uVar20;
                ctx.R3 = Memory.Read32(uVar21);
                ctx.R4 = Memory.Read32(uVar21 + 4);
                ctx.R5 = Memory.Read32(uVar21 + 8);
                uVar22 = Memory.Read32(uVar21 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar21, 4, false);
                ctx.R13 = uVar20 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(uVar22, (uVar22 & 1) != 0);
                if ((uVar22 & ~1u) == uVar1)
                {
                    goto done;
                }
                uVar23 = uVar22 & ~1u;
                if (uVar23 == 33999090)
                {
                    goto callRet_2;
                }
            }
            while (uVar23 == 33999104);
            // Any other popped address from 33999070 to 33999111 lies inside this routine without
            // a matching label, so JumpError is thrown. For example, 33999100 − 33999070 = 30 <
            // 42. An address outside that range goes to IndirectJump.
            if ((uVar22 & ~1u) - 33999070u < 42u)
            {
                throw Recomp.JumpError("FUN_0206C8DC", 33999106, uVar22);
            }
            {
                // ctx.R14 is captured before IndirectJump runs the target. TailJump then receives
                // that value and the caller's return address in uVar1.
                uint r14 = ctx.R14;
                Recomp.IndirectJump(ctx, uVar22);
                Recomp.TailJump(ctx, r14, uVar1);
            }
            // This clears CPSR bit 5, the Thumb state bit, and copies bit 0 of the return address
            // into it.
            done:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uVar22 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// ARM9: 0x0206C908
        /// </summary>
        public static void FUN_0206C908(RecompContext ctx)
        {
            // 33999112 is this routine's own address, 0x0206C908.
            Recomp.NoteEntry(33999112);
            uint uVar1 = ctx.R14 & ~1u;
            // callRet_1 and callRet_2 are branch targets as well as resume points: callRet_1 is
            // the slot-0x18 load and callRet_2 is the first indirect call itself.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33999134)) goto callRet_1;
                if (Recomp.TakePendingResume(33999136)) goto callRet_2;
                if (Recomp.TakePendingResume(33999138)) goto callRet_3;
                if (Recomp.TakePendingResume(33999154)) goto callRet_4;
                if (Recomp.TakePendingResume(33999156)) goto callRet_5;
                if (Recomp.TakePendingResume(33999160)) goto callRet_6;
            }
            // push r3-r5, r14
            Scheduler.Cycles += CPUTiming.FetchCycles(33999104, 6, true);
            Recomp.NoteBlock(ctx, 33999112);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33999112); }
            // The frame matches FUN_0206C8DC: r3, r4, r5 and the return address at sp-16 through
            // sp-4.
            uint uVar2 = ctx.R13;
            uint uVar3 = uVar2 - 16;
            Memory.Write32(uVar3, ctx.R3);
            Memory.Write32(uVar3 + 4, ctx.R4);
            Memory.Write32(uVar3 + 8, ctx.R5);
            Memory.Write32(uVar3 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3, 4, true);
            ctx.R13 = uVar2 - 16;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // ldr r0, [r5, #0x24]
            ctx.R0 = Loads.Word(ctx.R5 + 36);
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // r5 holds the object and r4 the caller's r1, and both are read again after the first
            // call. Only Z is set from the pointer at offset 0x24, and a zero pointer skips the
            // first call entirely by going to callRet_3.
            uint uVar4 = ctx.R0;
            ctx.Z = (uVar4 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33999138, true);
                goto callRet_3;
            }
            // cmp r4, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(33999104, 3, true);
            uint uVar5 = ctx.R4;
            uint uVar6 = 0u;
            uint uVar7 = uVar5 - uVar6;
            ctx.N = (int)uVar7 < 0;
            ctx.Z = (uVar7 == 0);
            ctx.C = uVar5 >= uVar6;
            ctx.V = (int)((uVar5 ^ uVar6) & (uVar5 ^ uVar7)) < 0;
            // r1 becomes the sub-object's table pointer. With r4 zero, execution falls into
            // callRet_1 to load slot 0x18. With r4 nonzero, for example 5, it loads slot 0x2C and
            // jumps straight to the call.
            ctx.R1 = Loads.Word(ctx.R0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33999134, true);
            }
            else
            {
                // ldr r1, [r1, #0x2c]
                Scheduler.Cycles += CPUTiming.FetchCycles(33999104, 2, true);
                ctx.R1 = Loads.Word(ctx.R1 + 44);
                Scheduler.Cycles += CPUTiming.JumpCycles(33999136, true);
                goto callRet_2;
            }
            // Reached from the r4 == 0 path, or on a resume at 33999134.
            callRet_1:
            // ldr r1, [r1, #0x18]
            Scheduler.Cycles += CPUTiming.FetchCycles(33999104, 1, true);
            ctx.R1 = Loads.Word(ctx.R1 + 24);
            // The call runs with r0 still holding the sub-object from offset 0x24 and r1 holding
            // the function pointer, and it returns to callRet_3.
            callRet_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33999136, 1, true);
            uint uVar8 = ctx.R1;
            ctx.R14 = 33999139;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar8, (uVar8 & 1) != 0);
            ctx.R14 = 33999139;
            Recomp.LookupFunc(uVar8).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33999138)) return;
            callRet_3:
            // ldr r0, [r5, #0x28]
            Scheduler.Cycles += CPUTiming.FetchCycles(33999136, 3, true);
            // This is the second sub-object, at offset 0x28. If it is zero, control goes straight
            // to callRet_6 and pops without another call.
            ctx.R0 = Loads.Word(ctx.R5 + 40);
            uint uVar10 = ctx.R0;
            // cmp r0, #0x0
            uint uVar11 = 0u;
            uint uVar12 = uVar10 - uVar11;
            ctx.N = (int)uVar12 < 0;
            ctx.Z = (uVar12 == 0);
            ctx.C = uVar10 >= uVar11;
            ctx.V = (int)((uVar10 ^ uVar11) & (uVar10 ^ uVar12)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33999160, true);
                goto callRet_6;
            }
            // cmp r4, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(33999136, 3, true);
            uint uVar13 = ctx.R4;
            uint uVar14 = 0u;
            uint uVar15 = uVar13 - uVar14;
            ctx.N = (int)uVar15 < 0;
            ctx.Z = (uVar15 == 0);
            ctx.C = uVar13 >= uVar14;
            ctx.V = (int)((uVar13 ^ uVar14) & (uVar13 ^ uVar15)) < 0;
            // The same choice is made on r4: zero goes to callRet_5 for slot 0x18. Nonzero calls
            // slot 0x2C here and returns to callRet_4.
            ctx.R1 = Loads.Word(ctx.R0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33999156, true);
                goto callRet_5;
            }
            // ldr r1, [r1, #0x2c]
            Scheduler.Cycles += CPUTiming.FetchCycles(33999136, 2, true);
            ctx.R1 = Loads.Word(ctx.R1 + 44);
            uint uVar16 = ctx.R1;
            ctx.R14 = 33999155;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar16, (uVar16 & 1) != 0);
            ctx.R14 = 33999155;
            Recomp.LookupFunc(uVar16).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33999154)) return;
            callRet_4:
            // pop r3-r5, pc
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33999136, 1, true);
            // This pop ends the slot-0x2C path for the second sub-object and routes the saved
            // return address.
            uint uVar24 = ctx.R13;
            uint uVar25 = uVar24;
            ctx.R3 = Memory.Read32(uVar25);
            ctx.R4 = Memory.Read32(uVar25 + 4);
            ctx.R5 = Memory.Read32(uVar25 + 8);
            uint uVar26 = Memory.Read32(uVar25 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar25, 4, false);
            ctx.R13 = uVar24 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar26, (uVar26 & 1) != 0);
            if ((uVar26 & ~1u) != uVar1)
            {
                uint uVar27 = uVar26 & ~1u;
                // Popped addresses that match a label resume there. An unmatched address from
                // 33999114 to 33999161 throws JumpError, and any address outside that range goes
                // through IndirectJump and TailJump.
                if (uVar27 <= 33999154)
                {
                    switch (uVar27)
                    {
                    case 33999134:
                        goto callRet_1;
                    case 33999135:
                    case 33999137:
                        break;
                    case 33999136:
                        goto callRet_2;
                    case 33999138:
                        goto callRet_3;
                    case 33999154:
                        goto callRet_4;
                    }
                }
                else
                {
                    switch (uVar27)
                    {
                    case 33999156:
                        goto callRet_5;
                    case 33999160:
                        goto callRet_6;
                    }
                }
                if ((uVar26 & ~1u) - 33999114u < 48u)
                {
                    throw Recomp.JumpError("FUN_0206C908", 33999154, uVar26);
                }
                {
                    uint r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, uVar26);
                    Recomp.TailJump(ctx, r14, uVar1);
                }
            }
            // After a normal return, the return statement keeps control from falling into
            // callRet_5.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uVar26 & 1u) << 5, 0xFF);
            return;
            // This path loads slot 0x18 of the second sub-object's table, and its call returns to
            // callRet_6.
            callRet_5:
            // ldr r1, [r1, #0x18]
            Scheduler.Cycles += CPUTiming.FetchCycles(33999136, 2, true);
            ctx.R1 = Loads.Word(ctx.R1 + 24);
            uint uVar17 = ctx.R1;
            ctx.R14 = 33999161;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar17, (uVar17 & 1) != 0);
            ctx.R14 = 33999161;
            Recomp.LookupFunc(uVar17).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33999160)) return;
            callRet_6:
            uint uVar20;
            uint uVar21;
            // The loop works like the one in FUN_0206C8DC: 33999160 pops again, 33999156 reruns
            // callRet_5, and other addresses up to 33999154 go through the switch. An unmatched
            // address leaves the loop by break and reaches the range check.
            do
            {
                // pop r3-r5, pc
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33999136, 1, true);
                uint uVar18 = ctx.R13;
                uint uVar19 = uVar18;
                ctx.R3 = Memory.Read32(uVar19);
                ctx.R4 = Memory.Read32(uVar19 + 4);
                ctx.R5 = Memory.Read32(uVar19 + 8);
                uVar20 = Memory.Read32(uVar19 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar19, 4, false);
                ctx.R13 = uVar18 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(uVar20, (uVar20 & 1) != 0);
                if ((uVar20 & ~1u) == uVar1)
                {
                    goto done;
                }
                uVar21 = uVar20 & ~1u;
                if (uVar21 <= 33999154)
                {
                    switch (uVar21)
                    {
                    case 33999134:
                        goto callRet_1;
                    case 33999135:
                    case 33999137:
                        break;
                    case 33999136:
                        goto callRet_2;
                    case 33999138:
                        goto callRet_3;
                    case 33999154:
                        goto callRet_4;
                    }
                    break;
                }
                if (uVar21 == 33999156)
                {
                    goto callRet_5;
                }
            }
            while (uVar21 == 33999160);
            // The range is the same as above, 33999114 to 33999161, but the error names 33999160
            // as the failing site.
            if ((uVar20 & ~1u) - 33999114u < 48u)
            {
                throw Recomp.JumpError("FUN_0206C908", 33999160, uVar20);
            }
            {
                uint r14 = ctx.R14;
                Recomp.IndirectJump(ctx, uVar20);
                Recomp.TailJump(ctx, r14, uVar1);
            }
            done:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uVar20 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// ARM9: 0x0206C93C
        /// Callees: FUN_0206BC60
        /// </summary>
        public static void FUN_0206C93C(RecompContext ctx)
        {
            // 33999164 is this routine's own address, 0x0206C93C.
            Recomp.NoteEntry(33999164);
            uint uVar1 = ctx.R14 & ~1u;
            // The only resume point is 33999182, just after the bl. Taking it skips the whole
            // push-and-test block and goes straight to the pop loop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33999182))
            {
            // push r3, r14
            Scheduler.Cycles += CPUTiming.FetchCycles(33999136, 2, true) + CPUTiming.FetchCycles(33999168, 2, true);
            Recomp.NoteBlock(ctx, 33999164);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33999164); }
            // The frame is smaller here: r3 at sp-8 and the return address at sp-4, so the pop
            // reads back 8 bytes.
            uint uVar2 = ctx.R13;
            uint uVar3 = uVar2 - 8;
            Memory.Write32(uVar3, ctx.R3);
            Memory.Write32(uVar3 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3, 2, true);
            ctx.R13 = uVar2 - 8;
            // ldr r1, [r0, #0x24]
            ctx.R1 = Loads.Word(ctx.R0 + 36);
            // The code reads the same pointer fields, 0x24 and 0x28, that FUN_0206C908 dispatches
            // on. If either is zero, control goes to 33999182 and the call is skipped. For
            // example, [r0+0x24] = 0 charges one jump and pops.
            uint uVar4 = ctx.R1;
            uint uVar5 = 0u;
            uint uVar6 = uVar4 - uVar5;
            ctx.N = (int)uVar6 < 0;
            ctx.Z = (uVar6 == 0);
            ctx.C = uVar4 >= uVar5;
            ctx.V = (int)((uVar4 ^ uVar5) & (uVar4 ^ uVar6)) < 0;
            // cmp r1, #0x0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33999182, true);
            }
            else
            {
                // ldr r1, [r0, #0x28]
                // cmp r1, #0x0
                Scheduler.Cycles += CPUTiming.FetchCycles(33999168, 3, true);
                ctx.R1 = Loads.Word(ctx.R0 + 40);
                uint uVar7 = ctx.R1;
                uint uVar8 = 0u;
                uint uVar9 = uVar7 - uVar8;
                ctx.N = (int)uVar9 < 0;
                ctx.Z = (uVar9 == 0);
                ctx.C = uVar7 >= uVar8;
                ctx.V = (int)((uVar7 ^ uVar8) & (uVar7 ^ uVar9)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33999182, true);
                }
                else
                {
                    // bl 0x206bc60
                    Scheduler.Cycles += CPUTiming.FetchCycles(33999168, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33995872, true);
                    // 33999183 is the Thumb-marked return address 33999182, and r0 still holds the
                    // caller's object.
                    ctx.R14 = 33999183;
                    Recomp.PushActiveCall(33999182);
                    FUN_0206BC60(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33999182)) return;
                }
            }
            }
            uint uVar13;
            // A popped address equal to uVar1 breaks out of the loop, while 33999182 pops again.
            // An address from 33999166 to 33999183 throws JumpError, and anything else runs
            // through IndirectJump and TailJump.
            while (true)
            {
                // pop r3, pc
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33999168, 1, true);
                uint uVar10 = ctx.R13;
                uint uVar11 = uVar10;
                ctx.R3 = Memory.Read32(uVar11);
                uint uVar12 = Memory.Read32(uVar11 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar11, 2, false);
                ctx.R13 = uVar10 + 8;
                uVar13 = uVar12;
                Scheduler.Cycles += CPUTiming.JumpCycles(uVar13, (uVar13 & 1) != 0);
                if ((uVar12 & ~1u) == uVar1)
                {
                    break;
                }
                if ((uVar12 & ~1u) == 33999182)
                {
                    continue;
                }
                if ((uVar12 & ~1u) - 33999166u < 18u)
                {
                    throw Recomp.JumpError("FUN_0206C93C", 33999182, uVar12);
                }
                {
                    uint r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, uVar13);
                    Recomp.TailJump(ctx, r14, uVar1);
                }
                // After TailJump, control leaves the loop to set the CPSR Thumb bit from bit 0 of
                // the popped address.
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uVar13 & 1u) << 5, 0xFF);
        }
    }
}
