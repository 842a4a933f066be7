/*
 * Runs a group of ARM7 routines on a RecompContext register file, charging instruction cycles to
 * Scheduler.Cycles and calling Recomp.HandleEvents whenever the count reaches Scheduler.NextEvent.
 * FUN_027E05DC, FUN_027E05FA, static_2_027E05E6 and static_2_027E061E together read R0 as eight
 * 4-bit fields and return their decimal value in R0, or 0 if any field is 10 or more. FUN_027E0578
 * builds a small stack buffer, passes it to FUN_027E09CC, FUN_027E0A18 and FUN_027E0A38, clears
 * bits in it according to bits 4 and 5, and reports a mask through FUN_027E0310; FUN_027E0554 and
 * FUN_027E054E also end up calling FUN_027E0310. Each call records a resume token with
 * PushActiveCall, and on re-entry TakePendingResume lets a routine skip straight to the code after
 * the call named by that token. Returns follow the popped or linked address: an address equal to
 * the entry link register ends the C# method, and any other target goes to Recomp.IndirectJump and
 * Recomp.TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{

    public static partial class Original
    {
        // FUN_027E054E_arm7 - 0x027E054E
        public static void FUN_027E054E(RecompContext ctx)
        {
            // The number given to NoteEntry and NoteBlock is this routine's address 0x027E054E
            // written in decimal; the resume token 41813330 is 0x027E0552, the instruction just
            // after the call to FUN_027E0310.
            Recomp.NoteEntry(41813326);
            // Entry return address with bit 0 cleared, handed to Recomp.TailJump together with the
            // jump target.
            uint __trap_lr = ctx.R14 & ~1u;
            // A pending resume at token 41813330 means an earlier unwind stopped inside
            // FUN_027E0310, so the setup and the call are skipped and execution continues after
            // it.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41813330))
            {
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 41813326);
            // Pending scheduler events are serviced at block entry once the cycle count has
            // reached Scheduler.NextEvent; the charge for the rest of the block is added only
            // afterwards.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41813326);
            Scheduler.Cycles += 18L;
            // Link value 41813331 is 0x027E0553: the return address 0x027E0552 with bit 0 set,
            // marking the caller as Thumb code.
            ctx.R14 = 41813331;
            // The token sits on the active-call stack only while the callee runs, so an unwind can
            // record where this routine must pick up again.
            Recomp.PushActiveCall(41813330);
            Funcs.FUN_027E0310(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not claim this call site, the
            // routine returns at once and leaves the rest to the frames above.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41813330)) return;
            }
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 18L;
            // R14 is captured before static_2_027E035A runs, so TailJump sees the value R14 held
            // at the jump even if the callee changes it.
            uint __jumpTarget = ctx.R14;
            Funcs.static_2_027E035A(ctx);
            Recomp.TailJump(ctx, __jumpTarget, __trap_lr);
            return;

        }

        // FUN_027E0554 - 0x027E0554
        public static void FUN_027E0554(RecompContext ctx)
        {
            // Sets the word at R4+0x54 to zero and reaches FUN_027E0310 through FUN_027E054E with
            // R1 = 1; R0 is passed on unchanged from the caller.
            Recomp.NoteEntry(41813332);
            uint __trap_lr = ctx.R14 & ~1u;
            Scheduler.Cycles += 22L;
            Recomp.NoteBlock(ctx, 41813332);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41813332);
            // mov r1, #0
            // encoding: [0x00,0x10,0xa0,0xe3]
            ctx.R1 = 0;
            // str r1, [r4, #0x54]
            // encoding: [0x54,0x10,0x84,0xe5]
            Memory.Write32(ctx.R4 + 84, ctx.R1);
            // movs r1, #1
            // encoding: [0x01,0x10,0xb0,0xe3]
            // Result: uint
            uint tir_0 = 1u;
            // movs updates only N and Z; with the constant 1 both end up clear, while C and V keep
            // their old values.
            ctx.N = ((int)(tir_0) < 0);
            ctx.Z = tir_0 == 0;
            ctx.R1 = tir_0;
            Scheduler.Cycles += 18L;
            uint __jumpTarget = ctx.R14;
            Funcs.FUN_027E054E(ctx);
            Recomp.TailJump(ctx, __jumpTarget, __trap_lr);
            return;

        }

        // FUN_027E056C - 0x027E056C
        public static void FUN_027E056C(RecompContext ctx)
        {
            // Apart from cycle and event bookkeeping, the routine's only work is a jump through
            // the word stored at 0x027E0574; no register is changed before the jump. Token
            // 41813360 is 0x027E0570.
            Recomp.NoteEntry(41813356);
            uint __trap_lr = ctx.R14 & ~1u;
            // Resuming at token 41813360 skips the entry cycle charge and the event check and goes
            // straight to the jump.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41813360))
            {
            Scheduler.Cycles += 2L;
            Recomp.NoteBlock(ctx, 41813356);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41813356);
            Scheduler.Cycles += 22L;
            }
            while (true)
            {
                Scheduler.Cycles += 6L;
                // The target is re-read from memory on every pass, so a loop back sees any new
                // value written there.
                uint __switch_r12 = Loads.Word(0x27e0574);
                Scheduler.Cycles += CPUTiming.JumpCycles(__switch_r12, false);
                // A target equal to the entry return address, bit 0 ignored, is an ordinary
                // return: the loop breaks and only the T flag is updated.
                if ((__switch_r12 & 0xFFFFFFFEu) != __trap_lr)
                {
                    // Target 0x027E0570 is the load inside this routine, so the load and the jump
                    // run again.
                    if ((__switch_r12 & 0xFFFFFFFEu) == 0x027e0570u) continue;
                    // Any other target from 0x027E056E to 0x027E0573 lands mid-routine at a point
                    // this method cannot enter, so JumpError is thrown.
                    if ((__switch_r12 & 0xFFFFFFFEu) - 0x27e056eu < 6u) throw Recomp.JumpError("FUN_027E056C", 41813360u, __switch_r12);
                    uint __switch_jumpTarget = ctx.R14;
                    // Any remaining target is dispatched by address through IndirectJump, after
                    // which TailJump receives the R14 value captured just before.
                    Recomp.IndirectJump(ctx, __switch_r12);
                    Recomp.TailJump(ctx, __switch_jumpTarget, __trap_lr);
                }
                break;
            }
            // CPSR bit 5 (T) is copied from bit 0 of R14, as a BX to the link register would do.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); // BX r14 - set T
        }

        // FUN_027E0578 - 0x027E0578
        public static void FUN_027E0578(RecompContext ctx)
        {
            // Tokens here are addresses in decimal: 41813378, 41813400, 41813452 and 41813460
            // follow the four calls, while 41813394, 41813424 and 41813446 are branch targets
            // inside the routine.
            Recomp.NoteEntry(41813368);
            uint __trap_lr = ctx.R14 & ~1u;
            // On re-entry each token is offered in turn; the first one TakePendingResume accepts
            // picks the label, and if none matches the routine runs from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41813378)) goto __resume_target_41813378;
                if (Recomp.TakePendingResume(41813394)) goto __resume_target_41813394;
                if (Recomp.TakePendingResume(41813400)) goto __resume_target_41813400;
                if (Recomp.TakePendingResume(41813424)) goto __resume_target_41813424;
                if (Recomp.TakePendingResume(41813446)) goto __resume_target_41813446;
                if (Recomp.TakePendingResume(41813452)) goto __resume_target_41813452;
                if (Recomp.TakePendingResume(41813460)) goto __dup_target_41813460;
            }
            Scheduler.Cycles += 24L;
            // push {r2-r4,lr}
            Recomp.NoteBlock(ctx, 41813368);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41813368);
            // push {r2-r4,lr} stores four words below the old stack pointer, lowest register at
            // the lowest address; SequentialSaving then subtracts a timing adjustment for the
            // burst.
            uint tir_1 = ctx.R13;
            uint tir_2 = tir_1 - 16u;
            Memory.Write32(tir_2, ctx.R2);
            Memory.Write32(tir_2 + 4, ctx.R3);
            Memory.Write32(tir_2 + 8, ctx.R4);
            Memory.Write32(tir_2 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tir_2, 4);
            // The slot at the new SP holds the saved R2 and also serves as a 4-byte scratch
            // buffer: halfwords at SP and SP+2 are read and changed below, and the final pop loads
            // the changed word back into R2.
            ctx.R13 = tir_1 - 16u;
            // mov r0, r13
            // encoding: [0x0d,0x00,0xa0,0xe1]
            ctx.R0 = ctx.R13;
            // R0 = SP + 2 points FUN_027E09CC at the upper halfword of the buffer; the add also
            // sets all four flags.
            uint tir_5 = ctx.R0;
            uint tir_6 = 0x2u;
            uint tir_7 = tir_5 + tir_6;
            ctx.N = ((int)(tir_7) < 0);
            ctx.Z = tir_7 == 0;
            ctx.C = tir_7 < tir_5;
            ctx.V = (((int)((tir_5 ^ tir_7) & (tir_6 ^ tir_7))) < 0);
            ctx.R0 = tir_7;
            Scheduler.Cycles += 18L;
            // Return link 41813379 is 0x027E0583, the resume point 0x027E0582 with the Thumb bit
            // set.
            ctx.R14 = 41813379;
            Recomp.PushActiveCall(41813378);
            Funcs.FUN_027E09CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41813378)) return;
            __resume_target_41813378:
            Scheduler.Cycles += 12L;
            // mov r0, r13
            // encoding: [0x0d,0x00,0xa0,0xe1]
            ctx.R0 = ctx.R13;
            // add r0, r0, #2
            // encoding: [0x02,0x00,0x80,0xe2]
            ctx.R0 = ctx.R0 + (2);
            // ldrh r0, [r0]
            // encoding: [0xb0,0x00,0xd0,0xe1]
            ctx.R0 = Loads.Halfword(ctx.R0);
            // Shifting left by 27 and then right by 31 isolates bit 4 of the halfword: 0x0010 <<
            // 27 gives 0x80000000, and >> 31 leaves 1. C takes bit 30 of the shifted value, which
            // is bit 3 of the halfword.
            ctx.R1 = ctx.R0 << 27;
            uint tir_10 = ctx.R1 >> 31;
            ctx.N = ((int)(tir_10) < 0);
            ctx.Z = tir_10 == 0;
            ctx.C = (ctx.R1 & 0x40000000u) != 0;
            ctx.R1 = tir_10;
            // If bit 4 is set, execution goes on to the FUN_027E0A18 block; otherwise bit 5 is
            // tested the same way, and if both are clear the routine skips every later call.
            if (!ctx.Z)
            {
            Scheduler.Cycles += 18L;
            }
            else
            {
            Scheduler.Cycles += 6L;
            // mov r0, r0, lsl #26
            // encoding: [0x00,0x0d,0xb0,0xe1]
            ctx.R0 = ctx.R0 << 26;
            uint tir_11 = ctx.R0 >> 31;
            ctx.N = ((int)(tir_11) < 0);
            ctx.Z = tir_11 == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = tir_11;
            if (ctx.Z)
            {
            Scheduler.Cycles += 18L;
            // Both bits clear: the routine jumps to the pop at 0x027E05D4, leaving the buffer as
            // FUN_027E09CC left it.
            goto __dup_target_41813460;
            }
            }
            // Reached when bit 4 or bit 5 is set, or from the pop dispatch below when the popped
            // address is 0x027E0592.
            __resume_target_41813394:
            Scheduler.Cycles += 6L;
            // mov r0, r13
            // encoding: [0x0d,0x00,0xa0,0xe1]
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41813401;
            Recomp.PushActiveCall(41813400);
            // With R0 = SP, FUN_027E0A18 receives the start of the buffer.
            Funcs.FUN_027E0A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41813400)) return;
            __resume_target_41813400:
            Scheduler.Cycles += 14L;
            // mov r1, r13
            // encoding: [0x0d,0x10,0xa0,0xe1]
            ctx.R1 = ctx.R13;
            // ldrh r0, [r1, #2]
            ctx.R0 = Loads.Halfword(ctx.R1 + 2);
            // mov r4, #0
            // encoding: [0x00,0x40,0xa0,0xe3]
            ctx.R4 = 0;
            // The halfword at SP+2 is re-read after FUN_027E0A18, so these tests use whatever that
            // call left there. R4 starts at 0 and collects a mask: 1 if bit 4 is set, 2 if bit 5
            // is set.
            ctx.R0 = ctx.R0 << 27;
            uint tir_26 = ctx.R0 >> 31;
            ctx.Z = tir_26 == 0;
            ctx.R0 = tir_26;
            if (ctx.Z)
            {
            Scheduler.Cycles += 18L;
            }
            else
            {
            // Bit 4 set: R4 gains 1 and bits 0-3 of the halfword at SP are cleared, so 0x1234
            // becomes 0x1230. The 1 placed in R0 is overwritten by 15 before it is used.
            Scheduler.Cycles += 28L;
            // movs r0, #1
            // encoding: [0x01,0x00,0xb0,0xe3]
            // Result: uint
            uint tir_28 = 1u;
            ctx.R0 = tir_28;
            // orr r4, r4, #1
            // encoding: [0x01,0x40,0x84,0xe3]
            ctx.R4 = ctx.R4 | (1);
            // ldrh r2, [r1]
            // encoding: [0xb0,0x20,0xd1,0xe1]
            ctx.R2 = Loads.Halfword(ctx.R1);
            // mov r0, #15
            // encoding: [0x0f,0x00,0xa0,0xe3]
            ctx.R0 = 15u;
            // bic r2, r2, r0
            // encoding: [0x00,0x20,0xc2,0xe1]
            // Result: uint
            uint tir_50 = ctx.R2 & ~ctx.R0;
            ctx.R2 = tir_50;
            // strh r2, [r1]
            // encoding: [0xb0,0x20,0xc1,0xe1]
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            }
            // The second test runs whether or not the first one fired; it is also the dispatch
            // target for popped address 0x027E05B0.
            __resume_target_41813424:
            Scheduler.Cycles += 12L;
            // mov r1, r13
            // encoding: [0x0d,0x10,0xa0,0xe1]
            ctx.R1 = ctx.R13;
            // ldrh r0, [r1, #2]
            ctx.R0 = Loads.Halfword(ctx.R1 + 2);
            // Shifting left by 26 and then right by 31 isolates bit 5 of the halfword; C takes its
            // bit 4.
            ctx.R0 = ctx.R0 << 26;
            uint tir_63 = ctx.R0 >> 31;
            ctx.N = ((int)(tir_63) < 0);
            ctx.Z = tir_63 == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = tir_63;
            if (ctx.Z)
            {
            Scheduler.Cycles += 18L;
            }
            else
            {
            // Bit 5 set: R4 gains 2 and bit 6 (0x40) of the halfword at SP is cleared, so 0x00C5
            // becomes 0x0085.
            Scheduler.Cycles += 28L;
            // movs r0, #2
            // encoding: [0x02,0x00,0xb0,0xe3]
            // Result: uint
            uint tir_67 = 2u;
            ctx.R0 = tir_67;
            // orr r4, r4, #2
            // encoding: [0x02,0x40,0x84,0xe3]
            ctx.R4 = ctx.R4 | (2);
            // ldrh r2, [r1]
            // encoding: [0xb0,0x20,0xd1,0xe1]
            ctx.R2 = Loads.Halfword(ctx.R1);
            // mov r0, #64
            // encoding: [0x40,0x00,0xa0,0xe3]
            ctx.R0 = 64u;
            // bic r2, r2, r0
            // encoding: [0x00,0x20,0xc2,0xe1]
            // Result: uint
            uint tir_74 = ctx.R2 & ~ctx.R0;
            ctx.N = ((int)(tir_74) < 0);
            ctx.Z = tir_74 == 0;
            ctx.R2 = tir_74;
            // strh r2, [r1]
            // encoding: [0xb0,0x20,0xc1,0xe1]
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            }
            __resume_target_41813446:
            Scheduler.Cycles += 6L;
            // mov r0, r13
            // encoding: [0x0d,0x00,0xa0,0xe1]
            ctx.R0 = ctx.R13;
            // FUN_027E0A38 receives the buffer start in R0 after both clears have been applied.
            Scheduler.Cycles += 18L;
            ctx.R14 = 41813453;
            Recomp.PushActiveCall(41813452);
            Funcs.FUN_027E0A38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41813452)) return;
            __resume_target_41813452:
            Scheduler.Cycles += 8L;
            // mov r0, #48
            // encoding: [0x30,0x00,0xa0,0xe3]
            ctx.R0 = 48u;
            // movs r1, r4
            // encoding: [0x04,0x10,0xb0,0xe1]
            // Result: uint
            uint tir_78 = ctx.R4;
            // movs r1, r4 is modelled as an add of zero, so C and V come out clear while N and Z
            // follow R4.
            uint tir_79 = 0u;
            uint tir_80 = tir_78 + tir_79;
            ctx.N = ((int)(tir_80) < 0);
            ctx.Z = tir_80 == 0;
            ctx.C = tir_80 < tir_78;
            ctx.V = (((int)((tir_78 ^ tir_80) & (tir_79 ^ tir_80))) < 0);
            ctx.R1 = tir_80;
            // FUN_027E0310 is called with R0 = 48 and R1 = the mask in R4, which runs from 0 to 3;
            // with both bits set it receives R1 = 3.
            Scheduler.Cycles += 18L;
            ctx.R14 = 41813461;
            Recomp.PushActiveCall(41813460);
            Funcs.FUN_027E0310(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41813460)) return;
            // This epilogue is reached after the last call, from the early exit when both bits
            // were clear, or by a resume at 0x027E05D4.
            __dup_target_41813460:
            uint tir_85;
            while (true)
            {
                Scheduler.Cycles += 10L;
                // ldmia r13!, {r2-r4}
                // encoding: [0x1c,0x00,0xbd,0xe8]
                uint tir_81 = ctx.R13;
                // ldmia r13!, {r2-r4} reloads the three saved registers. R2 therefore holds the
                // buffer word as modified above, not necessarily the value the caller had.
                uint tir_82 = tir_81;
                ctx.R2 = Memory.Read32(tir_82);
                ctx.R3 = Memory.Read32(tir_82 + 4);
                ctx.R4 = Memory.Read32(tir_82 + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tir_82, 3);
                ctx.R13 = tir_81 + 12u;
                // ldmia r13!, {pc}
                // encoding: [0x00,0x80,0xbd,0xe8]
                uint tir_83 = ctx.R13;
                uint tir_84 = tir_83;
                // The saved link word is read into R3 and becomes the branch target; its bit 0
                // selects the timing in JumpCycles and the T flag set at the end.
                ctx.R3 = Memory.Read32(tir_84);
                ctx.R13 = tir_83 + 4u;
                tir_85 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(tir_85, (tir_85 & 1u) != 0);
                // Popping the same address the caller passed in R14, bit 0 ignored, is the
                // ordinary return and leaves the loop.
                if ((tir_85 & 0xFFFFFFFEu) == __trap_lr) break;
                uint tir_79_stripped_r12 = tir_85 & 0xFFFFFFFEu;
                // Popped addresses that match labels in this routine resume execution there;
                // 0x027E05D4 runs the pop again.
                if (tir_79_stripped_r12 == 0x027e0592u) goto __resume_target_41813394;
                if (tir_79_stripped_r12 == 0x027e05b0u) goto __resume_target_41813424;
                if (tir_79_stripped_r12 == 0x027e05c6u) goto __resume_target_41813446;
                if (tir_79_stripped_r12 == 0x027e05d4u) continue;
                // Any other address from 0x027E057A to 0x027E05D9 lands mid-routine at no label
                // this method handles, so JumpError is thrown.
                if (tir_79_stripped_r12 - 0x27e057au < 96) throw Recomp.JumpError("FUN_027E0578", 0x027e05d8u, tir_85);
                uint __jumpTarget = ctx.R14;
                // Addresses outside the routine are dispatched through IndirectJump and TailJump,
                // and then the loop ends.
                Recomp.IndirectJump(ctx, tir_85);
                Recomp.TailJump(ctx, __jumpTarget, __trap_lr);
                break;
            }
            // Unlike the other returns in this group, T is taken from bit 0 of the popped address
            // rather than from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tir_85 & 1u) << 5), 0xFF); // BX the return address - set T
        }

        // FUN_027E05DC - 0x027E05DC
        public static void FUN_027E05DC(RecompContext ctx)
        {
            // Entry of the digit converter: R0 is read as eight 4-bit fields, least significant
            // first, and every field must be below 10 before any arithmetic is done.
            Recomp.NoteEntry(41813468);
            uint __trap_lr = ctx.R14 & ~1u;
            Scheduler.Cycles += 24L;
            // push {r3-r7,r14}
            // encoding: [0xf8,0x40,0x2d,0xe9]
            Recomp.NoteBlock(ctx, 41813468);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41813468);
            // push {r3-r7,r14} stores six words, 24 bytes. Both exits, static_2_027E061E and the
            // tail of FUN_027E05FA, pop exactly these six words.
            uint tir_86 = ctx.R13;
            uint tir_87 = tir_86 - 24u;
            Memory.Write32(tir_87, ctx.R3);
            Memory.Write32(tir_87 + 4, ctx.R4);
            Memory.Write32(tir_87 + 8, ctx.R5);
            Memory.Write32(tir_87 + 12, ctx.R6);
            Memory.Write32(tir_87 + 16, ctx.R7);
            Memory.Write32(tir_87 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tir_87, 6);
            ctx.R13 = tir_86 - 24u;
            // mov r1, #0
            // encoding: [0x00,0x10,0xa0,0xe3]
            ctx.R1 = 0;
            // mov r5, #0
            // encoding: [0x00,0x50,0xa0,0xe3]
            ctx.R5 = 0;
            // mov r2, #15
            // encoding: [0x0f,0x20,0xa0,0xe3]
            // Result: uint
            uint tir_95 = 15u;
            // Setup for the validation pass: R1 = 0 later becomes the running total, R5 = 0 is the
            // field index and R2 = 15 is the field mask.
            ctx.N = ((int)(tir_95) < 0);
            ctx.Z = tir_95 == 0;
            ctx.R2 = tir_95;
            Scheduler.Cycles += 18L;
            // FUN_027E05FA compares R5 with 8, so with R5 = 0 it starts the first field check.
            uint __jumpTarget = ctx.R14;
            Funcs.FUN_027E05FA(ctx);
            Recomp.TailJump(ctx, __jumpTarget, __trap_lr);
            return;

        }

        // FUN_027E05E6 - 0x027E05E6
        public static void static_2_027E05E6(RecompContext ctx)
        {
            // Checks one 4-bit field of R0 by shifting R0 right by 4 * R5 and masking with R2
            // (15); for R0 = 0x00000123 and R5 = 1 the field is 2.
            Recomp.NoteEntry(41813478);
            uint __trap_lr = ctx.R14 & ~1u;
            // Token 41813496 is 0x027E05F8, the increment of R5; resuming there skips the field
            // test.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41813496))
            {
            Scheduler.Cycles += 16L;
            Recomp.NoteBlock(ctx, 41813478);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41813478);
            // lsl r3, r5, #2
            // encoding: [0x05,0x31,0xa0,0xe1]
            ctx.R3 = ctx.R5 << 2;
            // add r4, r0, #0
            // encoding: [0x00,0x40,0x80,0xe0]
            // Result: uint
            uint tir_96 = ctx.R0;
            uint tir_97 = 0u;
            uint tir_98 = tir_96 + tir_97;
            ctx.C = tir_98 < tir_96;
            ctx.R4 = tir_98;
            // lsr r4, r4, r3
            // encoding: [0x34,0x41,0xa0,0xe1]
            ctx.R4 = Shifter.LSR(ctx.R4, ctx.R3 & 0xFF);
            // and r3, r4, r2
            // encoding: [0x02,0x30,0x04,0xe0]
            ctx.R3 = ctx.R4;
            // R3 now holds the field; the shift before it used only the low byte of R3 as its
            // amount, as ARM register shifts do.
            ctx.R3 = ctx.R3 & ctx.R2;
            // cmp r3, #10
            // encoding: [0x0a,0x00,0x53,0xe3]
            uint tir_99 = ctx.R3;
            uint tir_100 = 0xau;
            uint tir_101 = tir_99 - tir_100;
            // cmp r3, #10 sets C when the field is 10 or more as an unsigned value, so a set C
            // means the field is not a decimal digit.
            ctx.C = tir_99 >= tir_100;
            ctx.V = (((int)((tir_99 ^ tir_100) & (tir_99 ^ tir_101))) < 0);
            // A valid field leaves both blocks and falls through to the R5 increment below.
            if (!ctx.C)
            {
            Scheduler.Cycles += 18L;
            }
            else
            {
            // Invalid field: R0 = 0 becomes the result, and static_2_027E061E pops the saved
            // registers and returns to the caller of FUN_027E05DC. For R0 = 0x0000001A, field 0 is
            // 10, so the result is 0.
            Scheduler.Cycles += 4L;
            // mov r0, #0
            // encoding: [0x00,0x00,0xa0,0xe3]
            // Result: uint
            uint tir_102 = 0u;
            ctx.N = ((int)(tir_102) < 0);
            ctx.Z = tir_102 == 0;
            ctx.R0 = tir_102;
            // ldmia r13!, {pc}
            // encoding: [0x00,0x80,0xbd,0xe8]
            Scheduler.Cycles += 18L;
            uint __jumpTarget = ctx.R14;
            Funcs.static_2_027E061E(ctx);
            Recomp.TailJump(ctx, __jumpTarget, __trap_lr);
            return;

            }
            }
            // Moves to the next field index and returns to FUN_027E05FA to compare it with 8. Each
            // valid field adds one more nested C# call, at most eight deep, before the conversion
            // loop runs.
            Scheduler.Cycles += 2L;
            uint tir_105 = ctx.R5;
            uint tir_106 = 1u;
            uint tir_107 = tir_105 + tir_106;
            ctx.N = ((int)(tir_107) < 0);
            ctx.Z = tir_107 == 0;
            ctx.C = tir_107 < tir_105;
            ctx.V = (((int)((tir_105 ^ tir_107) & (tir_106 ^ tir_107))) < 0);
            ctx.R5 = tir_107;
            Funcs.FUN_027E05FA(ctx);
        }

        // FUN_027E05FA - 0x027E05FA
        public static void FUN_027E05FA(RecompContext ctx)
        {
            // Switches between the two passes: while R5 is below 8 it hands control to the field
            // check, and once all eight fields have passed it sets up and runs the conversion loop
            // at 0x027E0606, which is token 41813510.
            Recomp.NoteEntry(41813498);
            uint __trap_lr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41813510))
            {
            Scheduler.Cycles += 4L;
            // cmp r5, #8
            Recomp.NoteBlock(ctx, 41813498);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41813498);
            // encoding: [0x08,0x00,0x55,0xe3]
            uint tir_108 = ctx.R5;
            uint tir_109 = 0x8u;
            uint tir_110 = tir_108 - tir_109;
            ctx.N = ((int)(tir_110) < 0);
            ctx.Z = tir_110 == 0;
            ctx.C = tir_108 >= tir_109;
            ctx.V = (((int)((tir_108 ^ tir_109) & (tir_108 ^ tir_110))) < 0);
            // N != V after cmp r5, #8 is the signed less-than test, so R5 from 0 to 7 keeps
            // checking and 8 or more starts the conversion.
            if (ctx.N != ctx.V)
            {
            Scheduler.Cycles += 18L;
            // __jumpTarget - fixed
            uint __jumpTarget = ctx.R14;
            Funcs.static_2_027E05E6(ctx);
            Recomp.TailJump(ctx, __jumpTarget, __trap_lr);
            return;
            }
            else
            {
            // Conversion setup: R3 = 0 is the field index, R2 = 1 the place value, R4 = 15 the
            // mask and R5 = 10 the multiplier. On the normal path R1 still holds the 0 set by
            // FUN_027E05DC.
            Scheduler.Cycles += 8L;
            // mov r3, #0
            // encoding: [0x00,0x30,0xa0,0xe3]
            ctx.R3 = 0;
            // mov r2, #1
            // encoding: [0x01,0x20,0xa0,0xe3]
            ctx.R2 = 1;
            // mov r4, #15
            // encoding: [0x0f,0x40,0xa0,0xe3]
            ctx.R4 = 15;
            // mov r5, #10
            // encoding: [0x0a,0x50,0xa0,0xe3]
            ctx.R5 = 10;
            }
            }
            while (true)
            {
                // Each pass adds field R3 times the place value R2 to R1, then multiplies R2 by
                // 10; for R0 = 0x00000123 the passes add 3, 20 and 100, giving 123.
                Scheduler.Cycles += 24L;
                // lsl r6, r3, #2
                // encoding: [0x03,0x61,0xa0,0xe1]
                Recomp.NoteBlock(ctx, 41813510);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41813510);
                ctx.R6 = ctx.R3 << 2;
                // add r7, r0, #0
                // encoding: [0x00,0x70,0x80,0xe0]
                // Result: uint
                uint tir_111 = ctx.R0;
                uint tir_112 = 0u;
                uint tir_113 = tir_111 + tir_112;
                ctx.C = tir_113 < tir_111;
                // R7 is a copy of R0; the shift that follows uses only the low byte of R6 as its
                // amount.
                ctx.R7 = tir_113;
                // lsr r7, r7, r6
                // encoding: [0x37,0x76,0xa0,0xe1]
                ctx.R7 = Shifter.LSR(ctx.R7, ctx.R6 & 0xFF);
                // and r6, r7, r4
                // encoding: [0x04,0x60,0x07,0xe0]
                ctx.R6 = ctx.R7;
                ctx.R6 = ctx.R6 & ctx.R4;
                // mul r6, r2, r6
                // encoding: [0x92,0x60,0x00,0xe0]
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R6);
                // The multiply is charged by operand value through CPUTiming.Multiply, and the
                // product is kept to 32 bits.
                uint tir_117 = ctx.R2 * ctx.R6;
                ctx.R6 = tir_117;
                // add r3, r3, #1
                // encoding: [0x01,0x30,0x83,0xe2]
                ctx.R3 = ctx.R3 + (1);
                // add r1, r1, r6
                // encoding: [0x06,0x10,0x81,0xe0]
                // Result: uint
                uint tir_118 = ctx.R1;
                uint tir_119 = ctx.R6;
                uint tir_120 = tir_118 + tir_119;
                ctx.R1 = tir_120;
                // mul r2, r5, r2
                // encoding: [0x95,0x20,0x02,0xe0]
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
                // After the eighth pass R2 reaches 100000000, still below 2^32, and the largest
                // possible total, 99999999 from 0x99999999, also fits.
                uint tir_122 = ctx.R5 * ctx.R2;
                ctx.R2 = tir_122;
                // cmp r3, #8
                // encoding: [0x08,0x00,0x53,0xe3]
                uint tir_123 = ctx.R3;
                uint tir_124 = 0x8u;
                uint tir_125 = tir_123 - tir_124;
                ctx.N = ((int)(tir_125) < 0);
                // Signed less-than again: an R3 below 8 repeats the loop, and 8 finishes it.
                ctx.V = (((int)((tir_123 ^ tir_124) & (tir_123 ^ tir_125))) < 0);
                // bge #0x027e0616
                // encoding: [0x01,0x00,0x00,0xaa]
                if (ctx.N != ctx.V)
                {
                Scheduler.Cycles += 18L;
                }
                else
                {
                // Finished: the total moves to R0 as the result, with N and Z set from it.
                Scheduler.Cycles += 12L;
                // movs r0, r1
                // encoding: [0x01,0x00,0xb0,0xe1]
                // Result: uint
                uint tir_127 = ctx.R1;
                uint tir_128 = 0u;
                uint tir_129 = tir_127 + tir_128;
                ctx.N = ((int)(tir_129) < 0);
                ctx.Z = tir_129 == 0;
                ctx.C = tir_129 < tir_127;
                ctx.V = (((int)((tir_127 ^ tir_129) & (tir_128 ^ tir_129))) < 0);
                ctx.R0 = tir_129;
                // ldmia r13!, {r3-r7,pc}
                // encoding: [0xf8,0x80,0xbd,0xe8]
                uint tir_130 = ctx.R13;
                // ldmia r13!, {r3-r7,pc} undoes the push made in FUN_027E05DC: the five registers
                // come first, then the saved link word is read into R3 and used as the target.
                uint tir_131 = tir_130;
                ctx.R3 = Memory.Read32(tir_131);
                ctx.R4 = Memory.Read32(tir_131 + 4);
                ctx.R5 = Memory.Read32(tir_131 + 8);
                ctx.R6 = Memory.Read32(tir_131 + 12);
                ctx.R7 = Memory.Read32(tir_131 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tir_131, 5);
                ctx.R13 = tir_130 + 20u;
                uint tir_132 = ctx.R13;
                uint tir_133 = tir_132;
                ctx.R3 = Memory.Read32(tir_133);
                ctx.R13 = tir_132 + 4u;
                uint tir_134 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(tir_134, (tir_134 & 1u) != 0);
                // Popping the address the caller passed in R14 is the ordinary return.
                if ((tir_134 & 0xFFFFFFFEu) != __trap_lr)
                {
                    uint tir_121_stripped_r12 = tir_134 & 0xFFFFFFFEu;
                    // 0x027E0606 is the start of this loop, so the pass repeats; other addresses
                    // from 0x027E05FC to 0x027E0623 are mid-routine and throw JumpError.
                    if (tir_121_stripped_r12 == 0x027e0606u) continue;
                    if (tir_121_stripped_r12 - 0x27e05fcu < 40) throw Recomp.JumpError("FUN_027E05FA", 0x027e0622u, tir_134);
                    uint __jumpTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, tir_134);
                    Recomp.TailJump(ctx, __jumpTarget, __trap_lr);
                }
                break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); // BX r14 - set T
        }

        // FUN_027E061E - 0x027E061E
        public static void static_2_027E061E(RecompContext ctx)
        {
            // Failure exit of the digit converter: pops the five registers and the link word
            // pushed by FUN_027E05DC, leaving in R0 the 0 placed there by static_2_027E05E6.
            Recomp.NoteEntry(41813534);
            uint __trap_lr = ctx.R14 & ~1u;
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 41813534);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41813534);
            // ldmia r13!, {r3-r7}
            // encoding: [0xf8,0x00,0xbd,0xe8]
            uint tir_135 = ctx.R13;
            uint tir_136 = tir_135;
            ctx.R3 = Memory.Read32(tir_136);
            ctx.R4 = Memory.Read32(tir_136 + 4);
            ctx.R5 = Memory.Read32(tir_136 + 8);
            ctx.R6 = Memory.Read32(tir_136 + 12);
            ctx.R7 = Memory.Read32(tir_136 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tir_136, 5);
            // Once the link word is also taken, SP is back to its value before the push, 24 bytes
            // in all.
            ctx.R13 = tir_135 + 20u;
            // ldmia r13!, {pc}
            // encoding: [0x00,0x80,0xbd,0xe8]
            uint tir_137 = ctx.R13;
            uint tir_138 = tir_137;
            ctx.R3 = Memory.Read32(tir_138);
            ctx.R13 = tir_137 + 4u;
            uint tir_139 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(tir_139, (tir_139 & 1u) != 0);
            // A popped address other than the caller's return address goes to IndirectJump, except
            // 0x027E0620 to 0x027E0623 inside this routine, which throws JumpError.
            if ((tir_139 & 0xFFFFFFFEu) != __trap_lr) {
                uint tir_130_stripped_r12 = tir_139 & 0xFFFFFFFEu;
                if (tir_130_stripped_r12 - 0x27e0620u < 4) throw Recomp.JumpError("static_2_027E061E", 0x027e0622u, tir_139);
                uint __jumpTarget = ctx.R14;
                Recomp.IndirectJump(ctx, tir_139);
                Recomp.TailJump(ctx, __jumpTarget, __trap_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); // BX r14 - set T
        }

    }
}
