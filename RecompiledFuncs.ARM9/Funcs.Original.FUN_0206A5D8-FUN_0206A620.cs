/*
 * Runs four guest routines against a RecompContext register set. Each routine adds fetch, memory
 * and branch cycles to Scheduler.Cycles, and calls Recomp.HandleEvents before its first block once
 * the count reaches Scheduler.NextEvent. In routines that call other guest code, each call is
 * wrapped by PushActiveCall and PopActiveCall and followed by an unwinding check. The labels R1
 * and R2 after those calls are also entered directly at startup when Recomp has a resume pending
 * at that call's return address. At the end, the return address is compared with the R14 received
 * on entry: a mismatch inside the routine's own span throws, and any other mismatch goes through
 * IndirectJump and TailJump. Pushes and pops go through Memory at R13, so the guest stack stays
 * consistent for the callees.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

/// <summary>
/// Recompiled ARM9 functions.
/// </summary>
public static partial class Funcs {
    public static partial class Original {
        /// <param name="ctx">Recompiler context.</param>
        public static void FUN_0206A5D8(RecompContext ctx) {
            // Records entry at this routine's address, the same constant later passed to NoteBlock
            // and HandleEvents.
            Recomp.NoteEntry(33990104U);
            // The caller's return address with the Thumb bit cleared. The final bx lr counts as a
            // plain return only when the popped lr matches it; otherwise it is handled as a jump
            // elsewhere.
            uint unwindGuard = ctx.R14 & 0xFFFFFFFEU;
            // On resume, control skips the cycle charge, the event check and the push, and
            // continues right after the call whose return address (33990114 or 33990120) is
            // pending.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33990114U)) goto R1;
                if (Recomp.TakePendingResume(33990120U)) goto R2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33990080U, 4, true) + CPUTiming.FetchCycles(33990112U, 1, true);
            Recomp.NoteBlock(ctx, 33990104U);
            // Pending scheduler events run before this block changes any register or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33990104U);
            /* Block from 0206A5D8 to 0206A5F8 */                      /// lbl_0206A5D8: (size 8)
            uint sp = ctx.R13;                                         ///   push {r4,lr}
            // push {r4,lr} stores r4 at sp-8 and lr at sp-4, and R13 moves down only after both
            // writes. The pop below reads them back from the same two slots.
            uint addr = sp - 8;                                        ///   
            Memory.Write32(addr, ctx.R4);                              ///   
            Memory.Write32(addr + 4, ctx.R14);                         ///   
            // Two consecutive words cost less than two separate stores, so a sequential saving is
            // taken back from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);///   
            ctx.R13 = sp - 8;                                          ///   
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33990136U);   ///   ldr r4, lbl_0206A65C
            // R4 holds a fixed base address for the rest of the routine. The fields at offsets 16,
            // 28, 40 and 44 are all addressed from it, and the caller's R4 is restored by the pop.
            ctx.R4 = 35250668U;                                        ///   
            ctx.R0 = Loads.Word(ctx.R4 + 16);                          ///   ldr r0, [r4, #0x10]
            Scheduler.Cycles += CPUTiming.JumpCycles(33699404U, true); ///   bl FUN_0202364c
            // 33990115 is the resume point 33990114 with bit 0 set to mark Thumb. PushActiveCall,
            // TryResumeAt and TakePendingResume use the even address.
            ctx.R14 = 33990115U;                                       ///   
            Recomp.PushActiveCall(33990114U);                          ///   
            Funcs.FUN_0202364C(ctx);                                   ///   
            Recomp.PopActiveCall();                                    ///   
            // If unwinding is under way and this call site is not accepted as the resume point,
            // the routine returns at once, skipping the field updates and the pop.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33990114U)) return;
        R1: Scheduler.Cycles += CPUTiming.FetchCycles(33990112U, 3, true);///   ldr r0, [r4, #0x1c]
            // R4 is read unchanged after the call, so the second argument is the word at base+28.
            ctx.R0 = Loads.Word(ctx.R4 + 28);                          ///   
            Scheduler.Cycles += CPUTiming.JumpCycles(33699404U, true); ///   bl FUN_0202364c
            ctx.R14 = 33990121U;                                       ///   
            Recomp.PushActiveCall(33990120U);                          ///   
            Funcs.FUN_0202364C(ctx);                                   ///   
            Recomp.PopActiveCall();                                    ///   
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33990120U)) return;
        // Shifts a pair of fields: base+40 moves to base+16 and base+44 to base+28, and both
        // source slots are then cleared. Example: with +40 = A and +44 = B, the fields end as +16
        // = A, +28 = B, +40 = 0, +44 = 0. The old +16 and +28 values were already passed to
        // FUN_0202364C.
        R2: Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33990112U, 8, true);///   ldr r0, [r4, #0x28]
            ctx.R0 = Loads.Word(ctx.R4 + 40);                          ///   
            Memory.Write32(ctx.R4 + 16, ctx.R0);                       ///   str r0, [r4, #0x10]
            ctx.R0 = Loads.Word(ctx.R4 + 44);                          ///   ldr r0, [r4, #0x2c]
            Memory.Write32(ctx.R4 + 28, ctx.R0);                       ///   str r0, [r4, #0x1c]
            // The same zero clears both source slots and is left in R0 at return.
            uint i = 0U;                                               ///   mov r0, #0
            ctx.N = (i & 0x80000000) != 0;                             ///   
            ctx.Z = i == 0;                                            ///   
            ctx.R0 = i;                                                ///   
            Memory.Write32(ctx.R4 + 40, ctx.R0);                       ///   str r0, [r4, #0x28]
            Memory.Write32(ctx.R4 + 44, ctx.R0);                       ///   str r0, [r4, #0x2c]
            uint sp_1 = ctx.R13;                                       ///   pop {r4,lr}
            uint addr_1 = sp_1;                                        ///   
            // Restores the caller's R4 and takes lr from the frame pushed at entry, not from
            // ctx.R14, which still holds the value set for the second call.
            ctx.R4 = Memory.Read32(addr_1);                            ///   
            uint lr = Memory.Read32(addr_1 + 4);                       ///   
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 2, false);///   
            ctx.R13 = sp_1 + 8;                                        ///   
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);///   bx lr
            if (((lr & ~1U)) != unwindGuard) {
                // A target inside this routine's own span can't be a valid return from here, so it
                // raises JumpError with the bx address.
                if (((lr & ~1U) >= 33990106U) && ((lr & ~1U) < 33990140U)) throw Recomp.JumpError("FUN_0206A5D8", 33990134U, lr);
                uint ret = ctx.R14;
                // Any other target runs as an indirect jump, and TailJump is then given the
                // current R14 and the entry guard.
                Recomp.IndirectJump(ctx, lr);
                Recomp.TailJump(ctx, ret, unwindGuard);
            }
            // CPSR bit 5 (T) is set from bit 0 of the return address. The 0xFF mask limits the
            // write to the low byte.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((lr & 0x1) << 5), 0x000000FF);
        }

        /// <param name="ctx">Recompiler context.</param>
        public static void FUN_0206A5FC(RecompContext ctx) {
            Recomp.NoteEntry(33990140U);
            uint unwindGuard = ctx.R14 & 0xFFFFFFFEU;
            // Resume points are the return from the indirect call (33990160) and the shared
            // zero-return tail (33990168).
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33990160U)) goto R1;
                if (Recomp.TakePendingResume(33990168U)) goto R2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33990112U, 2, true) + CPUTiming.FetchCycles(33990144U, 2, true);
            Recomp.NoteBlock(ctx, 33990140U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33990140U);
            /* Block from 0206A5FC to 0206A658 */                      /// lbl_0206A5FC: (size 7)
            uint sp = ctx.R13;                                         ///   push {r3,lr}
            uint addr = sp - 8;                                        ///   
            Memory.Write32(addr, ctx.R3);                              ///   
            Memory.Write32(addr + 4, ctx.R14);                         ///   
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);///   
            ctx.R13 = sp - 8;                                          ///   
            // R0 points to a structure whose word at offset 4 must equal 2 to go on. Example: a
            // value of 3 gives result8 = 1, so Z is false and the routine returns 0 through R2.
            ctx.R3 = Loads.Word(ctx.R0 + 4);                           ///   ldr r3, [r0, #4]
            uint r3 = ctx.R3;                                          ///   cmp r3, #2
            uint r3_cmp = 2U;                                          ///   
            uint result8 = r3 - r3_cmp;                                ///   
            ctx.Z = result8 == 0;                                      ///   
            ctx.C = r3 >= r3_cmp;                                      ///   
            ctx.V = (((r3 ^ r3_cmp) & (r3 ^ result8)) >> 31) != 0;      ///   
            if (!ctx.Z) {                                              ///   bne lbl_0206A658
                Scheduler.Cycles += CPUTiming.JumpCycles(33990168U, true);///   
                goto R2;                                               ///   
            }                                                          ///   
            Scheduler.Cycles += CPUTiming.FetchCycles(33990144U, 3, true);///   ldr r0, [r0]
            // R0 is replaced by the word at offset 0, a pointer that must be nonzero to go on.
            ctx.R0 = Loads.Word(ctx.R0);                               ///   
            uint r0 = ctx.R0;                                          ///   cmp r0, #0
            uint r0_cmp = 0U;                                          ///   
            uint result = r0 - r0_cmp;                                 ///   
            ctx.N = (result & 0x80000000) != 0;                        ///   
            ctx.Z = result == 0;                                       ///   
            ctx.C = r0 >= r0_cmp;                                      ///   
            ctx.V = (((r0 ^ r0_cmp) & (r0 ^ result)) >> 31) != 0;      ///   
            if (ctx.Z) {                                               ///   beq lbl_0206A658
                Scheduler.Cycles += CPUTiming.JumpCycles(33990168U, true);///   
                goto R2;                                               ///   
            }                                                          ///   
            Scheduler.Cycles += CPUTiming.FetchCycles(33990144U, 3, true);///   ldr r3, [r0]
            // Two loads: first the word at the start of the object R0 points to, then the word 32
            // bytes into that table, which is the code address called below.
            ctx.R3 = Loads.Word(ctx.R0);                               ///   
            ctx.R3 = Loads.Word(ctx.R3 + 32);                          ///   ldr r3, [r3, #0x20]
            uint r3_1 = ctx.R3;                                        ///   
            // 33990161 is the resume point 33990160 with the Thumb bit set.
            ctx.R14 = 33990161U;                                       ///   adr lr, lbl_0206A61C
            Scheduler.Cycles += CPUTiming.JumpCycles(r3_1, (r3_1 & 1) != 0);///   
            ctx.R14 = 33990161U;                                       ///   blx r3
            // The target is known only at run time, so it is resolved through LookupFunc rather
            // than called directly. R0 still holds the object pointer as the argument.
            Recomp.LookupFunc(r3_1).Invoke(ctx);                       ///   
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33990160U)) return;
        // R0 now holds the callee's result: zero takes the R2 tail and returns 0, and anything
        // else returns 1.
        R1: Scheduler.Cycles += CPUTiming.FetchCycles(33990144U, 2, true);///   cmp r0, #0
            uint r0_1 = ctx.R0;                                        ///   
            uint r0_cmp_1 = 0U;                                        ///   
            uint result_1 = r0_1 - r0_cmp_1;                           ///   
            ctx.Z = result_1 == 0;                                     ///   
            ctx.C = r0_1 >= r0_cmp_1;                                  ///   
            ctx.V = (((r0_1 ^ r0_cmp_1) & (r0_1 ^ result_1)) >> 31) != 0;///   
            // After the branch cycles are charged, control falls out of the if into R2.
            if (ctx.Z) {                                               ///   beq lbl_0206A658
                Scheduler.Cycles += CPUTiming.JumpCycles(33990168U, true);///   
            } else {                                                   ///   
                // Success path: returns 1 only when offset 4 held 2, offset 0 was nonzero and the
                // looked-up function returned nonzero.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33990144U, 2, true);///   mov r0, #1
                uint i = 1U;                                           ///   
                ctx.N = (i & 0x80000000) != 0;                         ///   
                ctx.Z = i == 0;                                        ///   
                ctx.R0 = i;                                            ///   
                uint sp_1 = ctx.R13;                                   ///   pop {r3,lr}
                uint addr_1 = sp_1;                                    ///   
                ctx.R3 = Memory.Read32(addr_1);                        ///   
                uint lr = Memory.Read32(addr_1 + 4);                   ///   
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 2, false);///   
                ctx.R13 = sp_1 + 8;                                    ///   
                Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);///   bx lr
                if (((lr & ~1U)) != unwindGuard) {
                    // A popped address that is one of this routine's resume labels jumps there
                    // instead of throwing. Other addresses in the span throw.
                    switch(((lr & ~1U))) {
                        default:
                            if (((lr & ~1U) >= 33990142U) && ((lr & ~1U) < 33990172U)) throw Recomp.JumpError("FUN_0206A5FC", 33990166U, lr);
                            uint ret = ctx.R14;
                            Recomp.IndirectJump(ctx, lr);
                            Recomp.TailJump(ctx, ret, unwindGuard);
                            break;
                        case 33990160:
                            goto R1;
                        case 33990168:
                            goto R2;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((lr & 0x1) << 5), 0x000000FF);
                return;
            }                                                          ///   
        // Shared tail for every failed check, returning 0 with the same pop and return handling as
        // the success path.
        R2: Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33990144U, 2, true);///   mov r0, #0
            uint i_1 = 0U;                                             ///   
            ctx.N = (i_1 & 0x80000000) != 0;                           ///   
            ctx.Z = i_1 == 0;                                          ///   
            ctx.R0 = i_1;                                              ///   
            uint sp_2 = ctx.R13;                                       ///   pop {r3,lr}
            uint addr_2 = sp_2;                                        ///   
            ctx.R3 = Memory.Read32(addr_2);                            ///   
            uint lr_1 = Memory.Read32(addr_2 + 4);                     ///   
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 2, false);///   
            ctx.R13 = sp_2 + 8;                                        ///   
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_1, (lr_1 & 1) != 0);///   bx lr
            if (((lr_1 & ~1U)) != unwindGuard) {
                switch(((lr_1 & ~1U))) {
                    default:
                        if (((lr_1 & ~1U) >= 33990142U) && ((lr_1 & ~1U) < 33990172U)) throw Recomp.JumpError("FUN_0206A5FC", 33990170U, lr_1);
                        uint ret = ctx.R14;
                        Recomp.IndirectJump(ctx, lr_1);
                        Recomp.TailJump(ctx, ret, unwindGuard);
                        break;
                    case 33990160:
                        goto R1;
                    case 33990168:
                        goto R2;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((lr_1 & 0x1) << 5), 0x000000FF);
        }

        /// <param name="ctx">Recompiler context.</param>
        public static void FUN_0206A61C(RecompContext ctx) {
            Recomp.NoteEntry(33990172U);
            // This routine makes no calls, so it has no pending-resume check and no stack frame,
            // and lr is read straight from R14.
            uint unwindGuard = ctx.R14 & 0xFFFFFFFEU;            
            Scheduler.Cycles += CPUTiming.FetchCycles(33990144U, 2, true);
            Recomp.NoteBlock(ctx, 33990172U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33990172U);
            /* Block from 0206A61C to 0206A61E */                      /// lbl_0206A61C: (size 2)
            uint i = 0U;                                               ///   mov r0, #0
            ctx.N = (i & 0x80000000) != 0;                             ///   
            ctx.Z = i == 0;                                            ///   
            // Returns 0 in R0 and leaves R13 and memory untouched.
            ctx.R0 = i;                                                ///   
            uint lr = ctx.R14;                                         ///   bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);///   
            if (((lr & ~1U)) != unwindGuard) {
                // The span check covers only 33990174, the one other address in this
                // two-instruction routine.
                if (((lr & ~1U) >= 33990174U) && ((lr & ~1U) < 33990176U)) throw Recomp.JumpError("FUN_0206A61C", 33990174U, lr);
                uint ret = ctx.R14;
                Recomp.IndirectJump(ctx, lr);
                Recomp.TailJump(ctx, ret, unwindGuard);
            }
            // Takes the T bit from ctx.R14, which equals lr here because nothing was popped.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 0x1) << 5), 0x000000FF);
        }

        /// <param name="ctx">Recompiler context.</param>
        public static void FUN_0206A620(RecompContext ctx) {
            Recomp.NoteEntry(33990176U);
            uint unwindGuard = ctx.R14 & 0xFFFFFFFEU;
            if (Recomp.HasPendingResume) {
                // Resume points follow the call to FUN_0206A638 (33990186) and the call to
                // FUN_01FF98E8 (33990196).
                if (Recomp.TakePendingResume(33990186U)) goto R1;
                if (Recomp.TakePendingResume(33990196U)) goto R2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33990176U, 5, true);
            Recomp.NoteBlock(ctx, 33990176U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33990176U);
            /* Block from 0206A620 to 0206A65C */                      /// fun_0206A620: (size 8)
            uint sp = ctx.R13;                                         ///   push {r4,lr}
            uint addr = sp - 8;                                        ///   
            Memory.Write32(addr, ctx.R4);                              ///   
            Memory.Write32(addr + 4, ctx.R14);                         ///   
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);///   
            ctx.R13 = sp - 8;                                          ///   
            // add r4, r0, #0 copies the argument into R4 so it survives the first call. With a
            // zero immediate, C and V always come out false.
            uint r0 = ctx.R0;                                          ///   add r4, r0, #0
            uint imm20 = 0U;                                           ///   
            uint result = r0 + imm20;                                  ///   
            ctx.C = result < r0;                                       ///   
            ctx.V = ((((r0 ^ result) & (imm20 ^ result)) >> 31) & 0x1) != 0;///   
            ctx.R4 = result;                                           ///   
            uint i = 0U;                                               ///   mov r1, #0
            ctx.N = (i & 0x80000000) != 0;                             ///   
            ctx.Z = i == 0;                                            ///   
            // FUN_0206A638 is called with R0 = the argument and R1 = 0.
            ctx.R1 = i;                                                ///   
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200U, true); ///   bl FUN_0206a638
            ctx.R14 = 33990187U;                                       ///   
            Recomp.PushActiveCall(33990186U);                          ///   
            Funcs.FUN_0206A638(ctx);                                   ///   
            Recomp.PopActiveCall();                                    ///   
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33990186U)) return;
        R1: Scheduler.Cycles += CPUTiming.FetchCycles(33990176U, 5, true);///   add r0, r4, #0
            uint r4 = ctx.R4;                                          ///   
            uint imm2 = 0U;                                            ///   
            uint result_1 = r4 + imm2;                                 ///   
            ctx.C = result_1 < r4;                                     ///   
            ctx.V = ((((r4 ^ result_1) & (imm2 ^ result_1)) >> 31) & 0x1) != 0;///   
            // R0 is reloaded from the saved copy, so the second call gets the same pointer
            // whatever the first call left in R0.
            ctx.R0 = result_1;                                         ///   
            ctx.R1 = 0U;                                               ///   mov r1, #0
            uint i_1 = 48U;                                            ///   mov r2, #0x30
            ctx.N = (i_1 & 0x80000000) != 0;                           ///   
            ctx.Z = i_1 == 0;                                          ///   
            // The second call gets R0 = the argument pointer, R1 = 0 and R2 = 48 (0x30).
            ctx.R2 = i_1;                                              ///   
            // This call is charged a fixed 2 cycles rather than going through JumpCycles.
            Scheduler.Cycles += 2;                                     ///   bl FUN_01ff98e8
            ctx.R14 = 33990197U;                                       ///   
            Recomp.PushActiveCall(33990196U);                          ///   
            Funcs.FUN_01FF98E8(ctx);                                   ///   
            Recomp.PopActiveCall();                                    ///   
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33990196U)) return;
        // No instruction here sets R0, so the value returned is whatever FUN_01FF98E8 left in it.
        R2: Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33990176U, 1, true);///   pop {r4,lr}
            uint sp_1 = ctx.R13;                                       ///   
            uint addr_1 = sp_1;                                        ///   
            ctx.R4 = Memory.Read32(addr_1);                            ///   
            uint lr = Memory.Read32(addr_1 + 4);                       ///   
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 2, false);///   
            ctx.R13 = sp_1 + 8;                                        ///   
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);///   
            if (((lr & ~1U)) != unwindGuard) {
                // This span check includes 33990196 itself, the resume point after the second
                // call.
                if (((lr & ~1U) >= 33990178U) && ((lr & ~1U) <= 33990196U)) throw Recomp.JumpError("FUN_0206A620", 33990196U, lr);
                uint ret = ctx.R14;
                Recomp.IndirectJump(ctx, lr);
                Recomp.TailJump(ctx, ret, unwindGuard);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((lr & 0x1) << 5), 0x000000FF);
        }
    }
}
