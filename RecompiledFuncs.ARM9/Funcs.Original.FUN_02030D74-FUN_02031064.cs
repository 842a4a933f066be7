using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02030D74(RecompContext ctx) {
            Recomp.NoteEntry(33754484);
            uint savedLR = (ctx.R14 & 0xFFFFFFFEu);
            // A pending resume at the 0-result address skips the whole comparison and goes
            // straight to the 0-return path.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33755224)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33754464, 3, false) + CPUTiming.FetchCycles(33754496, 4, false);
                Recomp.NoteBlock(ctx, 33754484);
                // Pending scheduler events run at block entry once the cycle count reaches the
                // next event, before any register changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754484);
                ctx.R5 = Loads.Word(ctx.R1+4); //ldr r5, [r1, #0x4]
                ctx.R4 = Loads.Word(ctx.R0+8); //ldr r4, [r0, #0x8]
                ctx.R2 = Loads.Word(ctx.R2); //ldr r2, [r2]
                // First gate: the absolute difference of the words at r1+4 and r0+8 must be
                // signed-below the word r2 points to. Otherwise the routine returns 0 without
                // computing any squares.
                ctx.R4 = ctx.R5 - ctx.R4; //subs r4, r5, r4
                ctx.N = unchecked((int)ctx.R4) < 0; //subs r4, r5, r4
                if (ctx.N) {
                    // Negation happens only when the subtraction went negative. 0x80000000 stays
                    // negative after negation, so it passes the gate for any limit above
                    // int.MinValue.
                    ctx.R4 = 0u - ctx.R4; //rsbmi r4, r4, #0x0
                }
                uint t_29 = ctx.R4; //cmp r4, r2
                uint t_30 = ctx.R2; //cmp r4, r2
                uint t_31 = t_29 - t_30; //cmp r4, r2
                ctx.N = unchecked((int)t_31) < 0; //cmp r4, r2
                ctx.Z = t_31 == 0; //cmp r4, r2
                ctx.C = t_29 >= t_30; //cmp r4, r2
                ctx.V = (int)((t_29^t_30) & (t_29^t_31)) < 0; //cmp r4, r2
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33755224, false);
                    goto FUN_02031064;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33754496, 4, false) + CPUTiming.FetchCycles(33754528, 8, false) + CPUTiming.FetchCycles(33754560, 8, false) + CPUTiming.FetchCycles(33754592, 7, false);
                    ctx.R5 = Loads.Word(ctx.R0+16); //ldr r5, [r0, #0x10]
                    ctx.R4 = Loads.Word(ctx.R1+8); //ldr r4, [r1, #0x8]
                    ctx.R2 = Loads.Word(ctx.R0+12); //ldr r2, [r0, #0xc]
                    // Shifting left and then right by 12 keeps only the low 20 bits of the word at
                    // r0+0x10 before it is squared.
                    ctx.R5 = ctx.R5 << 12; //lsl r5, r5, #0xc
                    ctx.R6 = ctx.R4 - ctx.R2; //subs r6, r4, r2
                    ctx.R2 = ctx.R5 >> 12; //asrs r2, r5, #0xc
                    ctx.R5 = Loads.Word(ctx.R1); //ldr r5, [r1]
                    ctx.R1 = Loads.Word(ctx.R0+4); //ldr r1, [r0, #0x4]
                    var t_0 = (long)(int)ctx.R6 * (long)(int)ctx.R6; //smull r0, r4, r6, r6
                    ctx.R0 = unchecked((uint)(t_0 >> 0)); //smull r0, r4, r6, r6
                    ctx.R4 = unchecked((uint)(t_0 >> 32)); //smull r0, r4, r6, r6
                    ctx.R6 = ctx.R5 - ctx.R1; //subs r6, r5, r1
                    var t_1 = (long)(int)ctx.R6 * (long)(int)ctx.R6; //smull r5, r1, r6, r6
                    ctx.R5 = unchecked((uint)(t_1 >> 0)); //smull r5, r1, r6, r6
                    ctx.R1 = unchecked((uint)(t_1 >> 32)); //smull r5, r1, r6, r6
                    // Each 64-bit square is a 20.12 fixed-point product. Adding 0x800 rounds it,
                    // and the shift right by 12, with the high word moved in at bit 20, rescales
                    // it. Example: 2.0 is 0x2000, and 0x2000² = 0x4000000; adding 0x800 and
                    // shifting right by 12 gives 0x4000, which is 4.0.
                    uint t_32 = ctx.R5 + 2048; //adds r12, r5, #0x800
                    ctx.C = t_32 < ctx.R5; //adds r12, r5, #0x800
                    ctx.R12 = t_32; //adds r12, r5, #0x800
                    // The carry from the low-word add goes into the high word, and so does the
                    // caller's r3. After rescaling, r3 therefore lands in bits 20 and up of each
                    // squared term.
                    ctx.R6 = ctx.R1 + ctx.R3 + (ctx.C ? 1u : 0u); //adcs r6, r1, r3
                    uint t_33 = ctx.R0 + 2048; //adds r5, r0, #0x800
                    ctx.C = t_33 < ctx.R0; //adds r5, r0, #0x800
                    ctx.R5 = t_33; //adds r5, r0, #0x800
                    var t_2 = (long)(int)ctx.R2 * (long)(int)ctx.R2; //smull r1, r0, r2, r2
                    ctx.R1 = unchecked((uint)(t_2 >> 0)); //smull r1, r0, r2, r2
                    ctx.R0 = unchecked((uint)(t_2 >> 32)); //smull r1, r0, r2, r2
                    ctx.R2 = ctx.R4 + ctx.R3 + (ctx.C ? 1u : 0u); //adcs r2, r4, r3
                    uint t_34 = ctx.R1 + 2048; //adds r1, r1, #0x800
                    ctx.C = t_34 < ctx.R1; //adds r1, r1, #0x800
                    ctx.R1 = t_34; //adds r1, r1, #0x800
                    ctx.R12 = ctx.R12 >> 12; //asrs r12, r12, #0xc
                    ctx.R4 = ctx.R5 >> 12; //asrs r4, r5, #0xc
                    ctx.R12 = ctx.R12 | ctx.R6 << 20; //asrs r12, r12, #0xc
                    ctx.R4 = ctx.R4 | ctx.R2 << 20; //asrs r4, r5, #0xc
                    ctx.R0 = ctx.R0 + ctx.R3 + (ctx.C ? 1u : 0u); //adcs r0, r0, r3
                    ctx.R1 = ctx.R1 >> 12; //asrs r1, r1, #0xc
                    // The two squared differences (r1+0 minus r0+4, r1+8 minus r0+12) are summed
                    // and compared signed against the squared limit. Only strictly less returns 1.
                    // A sum that wraps past int.MaxValue reads as negative and so counts as in
                    // range.
                    ctx.R2 = ctx.R12 + ctx.R4; //adds r2, r12, r4
                    ctx.R1 = ctx.R1 | ctx.R0 << 20; //asrs r1, r1, #0xc
                    uint t_35 = ctx.R2; //cmp r2, r1
                    uint t_36 = ctx.R1; //cmp r2, r1
                    uint t_37 = t_35 - t_36; //cmp r2, r1
                    ctx.N = unchecked((int)t_37) < 0; //cmp r2, r1
                    ctx.Z = t_37 == 0; //cmp r2, r1
                    ctx.C = t_35 >= t_36; //cmp r2, r1
                    ctx.V = (int)((t_35^t_36) & (t_35^t_37)) < 0; //cmp r2, r1
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33755224, false);
                        goto FUN_02031064;
                    } else {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33754592, 1, false) + CPUTiming.FetchCycles(33754624, 1, false);
                        ctx.R0 = 1; //movs r0, #0x1
                        uint t_3 = ctx.R13; //pop { r3, r4, r5, r6, r7, r15 }^
                        uint t_4 = t_3 + 0; //pop { r3, r4, r5, r6, r7, r15 }^
                        ctx.R3 = Memory.Read32(t_4 + 0*4); //pop { r3, r4, r5, r6, r7, r15 }^
                        ctx.R4 = Memory.Read32(t_4 + 1*4); //pop { r3, r4, r5, r6, r7, r15 }^
                        ctx.R5 = Memory.Read32(t_4 + 2*4); //pop { r3, r4, r5, r6, r7, r15 }^
                        ctx.R6 = Memory.Read32(t_4 + 3*4); //pop { r3, r4, r5, r6, r7, r15 }^
                        ctx.R7 = Memory.Read32(t_4 + 4*4); //pop { r3, r4, r5, r6, r7, r15 }^
                        uint t_5 = Memory.Read32(t_4 + 5*4); //pop { r3, r4, r5, r6, r7, r15 }^
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(t_4, 6, false); //pop { r3, r4, r5, r6, r7, r15 }^
                        ctx.R13 = t_3 + 24; //pop { r3, r4, r5, r6, r7, r15 }^
                        Scheduler.Cycles += CPUTiming.JumpCycles(t_5, (t_5 & 1) != 0); //pop { r3, r4, r5, r6, r7, r15 }^
                        // A popped return address other than the caller's saved lr is handled
                        // here. The resume address re-enters the 0-result path, and any other
                        // address inside this routine throws. Anything outside goes through
                        // IndirectJump and TailJump. The range test is one unsigned compare,
                        // because addresses below the start wrap to large values and fail <750.
                        if ((t_5 & 0xFFFFFFFEu) != savedLR) { if ((t_5 & 0xFFFFFFFEu) == 33755224) goto FUN_02031064; if ((t_5 & 0xFFFFFFFEu)-33754486u<750u) throw Recomp.JumpError("FUN_02030D74", 33754624, t_5); uint t_6=ctx.R14;Recomp.IndirectJump(ctx, t_5);Recomp.TailJump(ctx, t_6, savedLR); } ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF); return; //pop { r3, r4, r5, r6, r7, r15 }^
                    }
                }
            }
            FUN_02031064:
            while(true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33755200, 2, false);
                ctx.R0 = 0; //movs r0, #0x0
                uint t_7 = ctx.R13; //pop { r3, r4, r5, r6, r7, r15 }^
                uint t_8 = t_7 + 0; //pop { r3, r4, r5, r6, r7, r15 }^
                ctx.R3 = Memory.Read32(t_8 + 0*4); //pop { r3, r4, r5, r6, r7, r15 }^
                ctx.R4 = Memory.Read32(t_8 + 1*4); //pop { r3, r4, r5, r6, r7, r15 }^
                ctx.R5 = Memory.Read32(t_8 + 2*4); //pop { r3, r4, r5, r6, r7, r15 }^
                ctx.R6 = Memory.Read32(t_8 + 3*4); //pop { r3, r4, r5, r6, r7, r15 }^
                ctx.R7 = Memory.Read32(t_8 + 4*4); //pop { r3, r4, r5, r6, r7, r15 }^
                uint t_9 = Memory.Read32(t_8 + 5*4); //pop { r3, r4, r5, r6, r7, r15 }^
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_8, 6, false); //pop { r3, r4, r5, r6, r7, r15 }^
                ctx.R13 = t_7 + 24; //pop { r3, r4, r5, r6, r7, r15 }^
                Scheduler.Cycles += CPUTiming.JumpCycles(t_9, (t_9 & 1) != 0); //pop { r3, r4, r5, r6, r7, r15 }^
                if ((t_9 & 0xFFFFFFFEu) != savedLR) { if ((t_9 & 0xFFFFFFFEu) == 33755224) goto FUN_02031064; if ((t_9 & 0xFFFFFFFEu)-33754486u<750u) throw Recomp.JumpError("FUN_02030D74", 33755228, t_9); uint t_10=ctx.R14;Recomp.IndirectJump(ctx, t_9);Recomp.TailJump(ctx, t_10, savedLR); } break; //pop { r3, r4, r5, r6, r7, r15 }^
            }
            // CPSR bit 5 is set from bit 0 of r14 before returning, so the caller continues in the
            // instruction set its link address selects.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF);
        }

        public static void FUN_02031064(RecompContext ctx) {
            Recomp.NoteEntry(33755236);
            uint savedLR = (ctx.R14 & 0xFFFFFFFEu);
            // On re-entry after an unwind, the pending resume address selects the label to
            // continue at. Execution then proceeds with the registers and stack as they stand in
            // ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33755300)) goto FUN_020310B0;
                if (Recomp.TakePendingResume(33755304)) goto FUN_020310B8;
                if (Recomp.TakePendingResume(33755336)) goto FUN_020310D4;
                if (Recomp.TakePendingResume(33755368)) goto FUN_02031114;
                if (Recomp.TakePendingResume(33755432)) goto FUN_0203117C;
                if (Recomp.TakePendingResume(33755452)) goto FUN_02031198;
                if (Recomp.TakePendingResume(33755456)) goto FUN_020311A4;
                if (Recomp.TakePendingResume(33755468)) goto FUN_020311DC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33755232, 7, false) + CPUTiming.FetchCycles(33755264, 8, false) + CPUTiming.FetchCycles(33755296, 1, false);
            Recomp.NoteBlock(ctx, 33755236);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33755236);
            uint t_11 = ctx.R13; //push { r0, r1, r2, r3 }
            ctx.R13 = t_11 - 16; //push { r0, r1, r2, r3 }
            Memory.Write32(ctx.R13 + 0*4, ctx.R0); //push { r0, r1, r2, r3 }
            Memory.Write32(ctx.R13 + 1*4, ctx.R1); //push { r0, r1, r2, r3 }
            Memory.Write32(ctx.R13 + 2*4, ctx.R2); //push { r0, r1, r2, r3 }
            Memory.Write32(ctx.R13 + 3*4, ctx.R3); //push { r0, r1, r2, r3 }
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true); //push { r0, r1, r2, r3 }
            uint t_12 = ctx.R13; //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R13 = t_12 - 36; //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Memory.Write32(ctx.R13 + 0*4, ctx.R4); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Memory.Write32(ctx.R13 + 1*4, ctx.R5); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Memory.Write32(ctx.R13 + 2*4, ctx.R6); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Memory.Write32(ctx.R13 + 3*4, ctx.R7); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Memory.Write32(ctx.R13 + 4*4, ctx.R8); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Memory.Write32(ctx.R13 + 5*4, ctx.R9); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Memory.Write32(ctx.R13 + 6*4, ctx.R10); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Memory.Write32(ctx.R13 + 7*4, ctx.R11); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Memory.Write32(ctx.R13 + 8*4, ctx.R14); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 9, true); //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R13 = t_12 - 36; //push { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R13 = ctx.R13 - 76; //sub sp, sp, #0x4c
            ctx.R10 = ctx.R1; //mov r10, r1
            ctx.R9 = ctx.R0; //mov r9, r0
            ctx.R4 = ctx.R13; //mov r4, sp
            ctx.R8 = Loads.Word(ctx.R10 + 4); //ldr r8, [r10, #0x4]
            // The word at sp+0x78 is the r2 saved by the first push. 0x4C bytes of locals plus 36
            // bytes of saved r4–r11/lr make 112, and 8 more is the third slot of the r0–r3 block.
            // So r6 becomes the word at r1+4 plus the incoming r2.
            ctx.R6 = Loads.Word(ctx.R13 + 120); //ldr r6, [sp, #0x78]
            // r7 holds the running best and starts at int.MinValue. FUN_02032034 gets int.MaxValue
            // in r3, the local buffer at sp in r0, the incoming r0 in r1 and the incoming r1 in
            // r2.
            ctx.R7 = 2147483648; //mov r7, #0x80000000
            ctx.R5 = ctx.R3; //mov r5, r3
            ctx.R0 = ctx.R4; //mov r0, r4
            ctx.R1 = ctx.R9; //mov r1, r9
            ctx.R2 = ctx.R10; //mov r2, r10
            ctx.R3 = ctx.R7 - 1; //sub r3, r7, #0x1
            ctx.R6 = ctx.R8 + ctx.R6; //add r6, r8, r6
            Scheduler.Cycles += CPUTiming.JumpCycles(33759284, false); //bl #0x5da794 //typ BL ptr 0x205ca38
            ctx.R14 = 33755300; //bl #0x5da794 //typ BL ptr 0x205ca38
            Recomp.PushActiveCall(33755300); //bl #0x5da794 //typ BL ptr 0x205ca38
            Funcs.FUN_02032034(ctx); //bl #0x5da794 //typ BL ptr 0x205ca38
            Recomp.PopActiveCall();
            // If an unwind is in progress and this return address is not its resume point, leave
            // at once so the unwind continues.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33755300)) return;
            FUN_020310B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755296, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33755336, false); // b #0x20
            goto FUN_020310D4;
            FUN_020310B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755296, 6, false) + CPUTiming.FetchCycles(33755328, 2, false);
            Recomp.NoteBlock(ctx, 33755304);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33755304);
            ctx.R1 = Loads.Word(ctx.R13 + 64); //ldr r1, [sp, #0x40]
            uint t_38 = ctx.R1; //cmp r1, r6
            uint t_39 = ctx.R6; //cmp r1, r6
            uint t_40 = t_38 - t_39; //cmp r1, r6
            ctx.N = unchecked((int)t_40) < 0; //cmp r1, r6
            ctx.Z = t_40 == 0; //cmp r1, r6
            ctx.C = t_38 >= t_39; //cmp r1, r6
            ctx.V = (int)((t_38^t_39) & (t_38^t_40)) < 0; //cmp r1, r6
            // r7 only takes a value that is signed-below r6 and strictly above the current r7, so
            // it ends as the largest value under r6. Because it starts at 0x80000000, a value of
            // int.MinValue is never taken, and a tie keeps the first one seen.
            if (ctx.N != ctx.V) {
                uint t_41 = ctx.R7; //cmplt r7, r1
                uint t_42 = ctx.R1; //cmplt r7, r1
                uint t_43 = t_41 - t_42; //cmplt r7, r1
                ctx.N = unchecked((int)t_43) < 0; //cmplt r7, r1
                ctx.Z = t_43 == 0; //cmplt r7, r1
                ctx.C = t_41 >= t_42; //cmplt r7, r1
                ctx.V = (int)((t_41^t_42) & (t_41^t_43)) < 0; //cmplt r7, r1
            }
            if (ctx.N != ctx.V) {
                ctx.R0 = Loads.Word(ctx.R13 + 56); //ldrlt r0, [sp, #0x38]
            }
            if (ctx.N != ctx.V) {
                ctx.R7 = ctx.R1; //movlt r7, r1
            }
            if (ctx.N != ctx.V) {
                // r5 holds the caller's r3. Each time r7 improves here, the word at sp+0x38 is
                // written through that pointer. The table scan below raises r7 without writing
                // here.
                Memory.Write32(ctx.R5, ctx.R0); //strlt r0, [r5]
            }
            ctx.R0 = ctx.R4; //mov r0, r4
            Scheduler.Cycles += CPUTiming.JumpCycles(33760068, false); //bl #0x5dbeb4 //typ BL ptr 0x205cc08
            ctx.R14 = 33755336; //bl #0x5dbeb4 //typ BL ptr 0x205cc08
            Recomp.PushActiveCall(33755336); //bl #0x5dbeb4 //typ BL ptr 0x205cc08
            Funcs.FUN_02032344(ctx); //bl #0x5dbeb4 //typ BL ptr 0x205cc08
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33755336)) return;
            FUN_020310D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755328, 3, false);
            ctx.R0 = Loads.Word(ctx.R13 + 52); //ldr r0, [sp, #0x34]
            // The first loop runs while the word at sp+0x34 in the buffer is zero, calling
            // FUN_02032344 on the buffer after each check. If the word is nonzero right after
            // FUN_02032034, no entry is checked.
            ctx.Z = ctx.R0 == 0; //cmp r0, #0x0
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755304, false);
                goto FUN_020310B8; // beq #0x18
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33755328, 3, false) + CPUTiming.FetchCycles(33755360, 2, false);
            ctx.R8 = 0; //mov r8, #0x0
            // The table is reached through the incoming r0: its base pointer is at r0+0x1000+0xD38
            // and its count at r0+0x1000+0xD3C. Entries are 20 bytes, each with a pointer at
            // +0x10.
            ctx.R4 = ctx.R9 + 4096; //add r4, r9, #0x1000
            // r11 points at that same saved r2 slot, so FUN_02030D38 receives its address, not its
            // value.
            ctx.R11 = ctx.R13 + 120; //add r11, sp, #0x78
            ctx.R5 = 20; //mov r5, #0x14
            Scheduler.Cycles += CPUTiming.JumpCycles(33755456, false); //b #0xac
            goto FUN_020311A4;
            FUN_02031114:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755360, 6, false) + CPUTiming.FetchCycles(33755392, 2, false);
            Recomp.NoteBlock(ctx, 33755368);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33755368);
            ctx.R0 = Loads.Word(ctx.R4 + 3384); //ldr r0, [r4, #0xd38]
            // Entry address = base + index*20; for example, index 3 gives base+60.
            ctx.R0 = ctx.R8 * ctx.R5 + ctx.R0; //mla r0, r8, r5, r0
            ctx.R9 = Loads.Word(ctx.R0 + 16); //ldr r9, [r0, #0x10]
            ctx.R0 = Loads.Word(ctx.R9 + 16); //ldr r0, [r9, #0x10]
            ctx.R1 = ctx.R0 << 1; //lsls r1, r0, #0x1
            ctx.R1 = ctx.R1 >> 29; //lsrs r1, r1, #0x1d
            uint t_44 = ctx.R1; //cmp r1, #0x6
            uint t_45 = 6; //cmp r1, #0x6
            uint t_46 = t_44 - t_45; //cmp r1, #0x6
            ctx.N = unchecked((int)t_46) < 0; //cmp r1, #0x6
            ctx.Z = t_46 == 0; //cmp r1, #0x6
            ctx.C = t_44 >= t_45; //cmp r1, #0x6
            ctx.V = (int)((t_44^t_45) & (t_44^t_46)) < 0; //cmp r1, #0x6
            // An entry whose bits 28–30 are not 6 ends the whole scan through the epilogue, so
            // later entries are never examined and table order matters.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755468, false);
                goto FUN_020311DC; // bne #0x84
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33755392, 4, false);
            // This keeps bits 21–22 of the word, but tst looks only at bit 22. Entries with that
            // bit clear are skipped without calling FUN_02030D38.
            ctx.R0 = ctx.R0 << 9; //lsls r0, r0, #0x9
            ctx.R0 = ctx.R0 >> 30; //lsrs r0, r0, #0x1e
            uint t_47 = ctx.R0 & 2; //tst r0, #0x2
            ctx.N = unchecked((int)t_47) < 0; //tst r0, #0x2
            ctx.Z = t_47 == 0; //tst r0, #0x2
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755452, false);
                goto FUN_02031198; // beq #0x20
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33755392, 2, false) + CPUTiming.FetchCycles(33755424, 2, false);
            ctx.R0 = ctx.R9; //mov r0, r9
            ctx.R1 = ctx.R10; //mov r1, r10
            ctx.R2 = ctx.R11; //mov r2, r11
            Scheduler.Cycles += CPUTiming.JumpCycles(33754424, false); //bl #0x28dc8 //typ BL ptr 0x2030d38
            ctx.R14 = 33755432; //bl #0x28dc8 //typ BL ptr 0x2030d38
            Recomp.PushActiveCall(33755432); //bl #0x28dc8 //typ BL ptr 0x2030d38
            Funcs.FUN_02030D38(ctx); //bl #0x28dc8 //typ BL ptr 0x2030d38
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33755432)) return;
            FUN_0203117C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755424, 5, false);
            uint t_13 = ctx.R0; //cmp r0, #0x0
            uint t_14 = 0; //cmp r0, #0x0
            uint t_15 = t_13 - t_14; //cmp r0, #0x0
            ctx.N = unchecked((int)t_15) < 0; //cmp r0, #0x0
            ctx.Z = t_15 == 0; //cmp r0, #0x0
            ctx.V = (int)((t_13^t_14) & (t_13^t_15)) < 0; //cmp r0, #0x0
            // When FUN_02030D38 returns 0, the flags still come from cmp r0,#0. There N and V are
            // both false, so neither lt step below runs and r7 is kept.
            if (!ctx.Z) {
                ctx.R0 = Loads.Word(ctx.R9 + 8); //ldrne r0, [r9, #0x8]
            }
            if (!ctx.Z) {
                uint t_16 = ctx.R0; //cmpne r0, r6
                uint t_17 = ctx.R6; //cmp r0, r6
                uint t_18 = t_16 - t_17; //cmpne r0, r6
                ctx.N = unchecked((int)t_18) < 0; //cmp r0, r6
                ctx.V = (int)((t_16^t_17) & (t_16^t_18)) < 0; //cmp r0, r6
            }
            if (ctx.N != ctx.V) {
                uint t_19 = ctx.R7; //cmplt r7, r0
                uint t_20 = ctx.R0; //cmp r7, r0
                uint t_21 = t_19 - t_20; //cmplt r7, r0
                ctx.N = unchecked((int)t_21) < 0; //cmp r7, r0
                ctx.V = (int)((t_19^t_20) & (t_19^t_21)) < 0; //cmp r7, r0
            }
            if (ctx.N != ctx.V) {
                ctx.R7 = ctx.R0; //movlt r7, r0
            }
            FUN_02031198:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755424, 1, false);
            ctx.R8 = ctx.R8 + 1; //add r8, r8, #0x1
            FUN_020311A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755456, 3, false);
            ctx.R0 = Loads.Word(ctx.R4 + 3388); //ldr r0, [r4, #0xd3c]
            uint t_22 = ctx.R8; //cmp r8, r0
            uint t_23 = ctx.R0; //cmp r8, r0
            uint t_24 = t_22 - t_23; //cmp r8, r0
            ctx.N = unchecked((int)t_24) < 0; //cmp r8, r0
            ctx.Z = t_24 == 0; //cmp r8, r0
            ctx.C = t_22 >= t_23; //cmp r8, r0
            ctx.V = (int)((t_22^t_23) & (t_22^t_24)) < 0; //cmp r8, r0
            // The count comparison is signed, so a count of zero or below visits no entry.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755368, false);
                goto FUN_02031114; // blt #0xffffff68
            }
            FUN_020311DC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33755456, 5, false);
            // Returns r7; int.MinValue means no value below r6 was found.
            ctx.R0 = ctx.R7; //mov r0, r7
            ctx.R13 = ctx.R13 + 76; //add sp, sp, #0x4c
            uint t_25 = ctx.R13; //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            uint t_26 = t_25 + 0; //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R4 = Memory.Read32(t_26 + 0*4); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R5 = Memory.Read32(t_26 + 1*4); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R6 = Memory.Read32(t_26 + 2*4); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R7 = Memory.Read32(t_26 + 3*4); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R8 = Memory.Read32(t_26 + 4*4); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R9 = Memory.Read32(t_26 + 5*4); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R10 = Memory.Read32(t_26 + 6*4); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R11 = Memory.Read32(t_26 + 7*4); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R14 = Memory.Read32(t_26 + 8*4); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_26, 9, false); //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            ctx.R13 = t_25 + 36; //pop { r4, r5, r6, r7, r8, r9, r10, r11, r14 }
            // Drops the saved r0–r3 without reloading them, so r0–r3 come back as the body left
            // them.
            ctx.R13 = ctx.R13 + 16; //add sp, sp, #0x10
            uint t_27 = ctx.R14; //bx r14
            Scheduler.Cycles += CPUTiming.JumpCycles(t_27, (t_27 & 1) != 0); //bx r14
            // Same return handling as in FUN_02030D74, with this routine's branch targets accepted
            // as re-entry points.
            if ((t_27 & 0xFFFFFFFEu) != savedLR) { if ((t_27 & 0xFFFFFFFEu) == 33755304) goto FUN_020310B8; if ((t_27 & 0xFFFFFFFEu) == 33755336) goto FUN_020310D4; if ((t_27 & 0xFFFFFFFEu) == 33755368) goto FUN_02031114; if ((t_27 & 0xFFFFFFFEu) == 33755452) goto FUN_02031198; if ((t_27 & 0xFFFFFFFEu) == 33755456) goto FUN_020311A4; if ((t_27 & 0xFFFFFFFEu) == 33755468) goto FUN_020311DC; if ((t_27 & 0xFFFFFFFEu)-33755238u<250u) throw Recomp.JumpError("FUN_02031064", 33755484, t_27); uint t_28=ctx.R14;Recomp.IndirectJump(ctx, t_27);Recomp.TailJump(ctx, t_28, savedLR); } ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF); //bx r14
        }
    }
}
