/*
 * Emulated ARM7 routines that act on a shared RecompContext register file, the global Memory bus
 * and the Scheduler cycle counter. Each routine charges cycles on entry, lets due scheduler events
 * run, does its register, stack and memory work, and then leaves through a common return sequence
 * that compares the return target with the link register captured on entry. FUN_027ED204 and
 * FUN_027ED244 push R4 and LR and check halfword fields of the structure passed in R0. They either
 * return 5 early or call helpers and return 0. Both can also be re-entered partway through their
 * bodies: the pending-resume checks at their top jump to the label that matches a saved address.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;
using System.Diagnostics.CodeAnalysis;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Compares R7 with R4. When they differ it delegates to static_2_027ED1A4 and finishes
            /// through Recomp.TailJump. When they are equal it restores six stacked words and
            /// returns through the restored LR.
            /// </summary>
            public static void FUN_027ED1D4(RecompContext ctx) {
                Recomp.NoteEntry((uint)0x027ed1d4);
                // Bit 0 of LR is masked off so the exit code compares the plain return address,
                // whatever Thumb state bit the caller's LR carried.
                uint savedLR = ctx.R14 & ~1u;
                Scheduler.Cycles += 8;

                Recomp.NoteBlock(ctx, (uint)0x027ed1d4);
                // Pending scheduler events are handled only once the accumulated cycle count
                // reaches Scheduler.NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x027ed1d4);

                {
                    // Sets N, Z, C and V the way an ARM compare does. C means no borrow (lhs >=
                    // rhs, unsigned). V means signed overflow, detected when the operands differ
                    // in sign and the result's sign differs from lhs. For R7 = 5 and R4 = 5 the
                    // result is 0, so Z is set and the stack restore below runs.
                    uint lhs = ctx.R7;
                    uint rhs = ctx.R4;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // The return address is captured before the call so that TailJump receives the LR
                // value current at the branch.
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    uint savedRet = ctx.R14;
                    Funcs.static_2_027ED1A4(ctx);
                    Recomp.TailJump(ctx, savedRet, savedLR);
                    return;
                }
                Scheduler.Cycles += 10;

                {
                    // Restores R3 to R7 and LR from six consecutive words (24 bytes) at SP, lowest
                    // address into R3, then moves SP past them. The cycle count is reduced by
                    // CPUTiming.SequentialSaving for the six sequential reads starting at addr.
                    uint addr;
                    addr = ctx.R13;
                    {
                        ctx.R3 = Memory.Read32(addr);
                        ctx.R4 = Memory.Read32(addr + 4);
                        ctx.R5 = Memory.Read32(addr + 8);
                        ctx.R6 = Memory.Read32(addr + 12);
                        ctx.R7 = Memory.Read32(addr + 16);
                        ctx.R14 = Memory.Read32(addr + 20);
                    }
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6);
                    ctx.R13 = ctx.R13 + 24;
                }
                {
                    uint target = ctx.R14;
                    // The jump cost depends on the target and on whether bit 0 selects Thumb
                    // state.
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
                    // Returning to the address LR held on entry is the normal case and goes
                    // straight to the CPSR update; any other target is dispatched explicitly.
                    if ((target & ~1u) != savedLR) {
                        // Unsigned subtraction turns this into one range test. A target from
                        // 0x027ED1D6 to 0x027ED1E3, inside this method's own body, raises a jump
                        // error. Addresses below the start wrap to huge values and go on to
                        // IndirectJump.
                        if ((target & ~1u) - 0x027ed1d6 <= 0xD) { throw Recomp.JumpError("FUN_027ED1D4", 0x027ed1e0, target); }
                        {
                            uint savedRet = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, savedRet, savedLR);
                        }
                    }
                    // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit, and leaves all
                    // other bits as they were. For R14 = 0x02000001, bit 5 becomes 1.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Runs the same pop-and-return sequence as the equal case of FUN_027ED1D4, with no
            /// comparison first: it restores R3 to R7 and LR from the stack and returns.
            /// </summary>
            public static void static_2_027ED1DC(RecompContext ctx) {
                Recomp.NoteEntry((uint)0x027ed1dc);
                uint savedLR = ctx.R14 & ~1u;
                Scheduler.Cycles += 10;

                Recomp.NoteBlock(ctx, (uint)0x027ed1dc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x027ed1dc);

                {
                    uint addr;
                    addr = ctx.R13;
                    {
                        ctx.R3 = Memory.Read32(addr);
                        ctx.R4 = Memory.Read32(addr + 4);
                        ctx.R5 = Memory.Read32(addr + 8);
                        ctx.R6 = Memory.Read32(addr + 12);
                        ctx.R7 = Memory.Read32(addr + 16);
                        ctx.R14 = Memory.Read32(addr + 20);
                    }
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6);
                    ctx.R13 = ctx.R13 + 24;
                }
                {
                    uint target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
                    if ((target & ~1u) != savedLR) {
                        // The body range checked here is only 0x027ED1DE to 0x027ED1E3, so the
                        // test is narrower than the one in FUN_027ED1D4.
                        if ((target & ~1u) - 0x027ed1de <= 0x5) { throw Recomp.JumpError("static_2_027ED1DC", 0x027ed1e0, target); }
                        {
                            uint savedRet = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, savedRet, savedLR);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Clears one halfword through a pointer. It reads the word stored at 0x027ED200 and
            /// dereferences it to get a base P, then writes 0 to P + 0x400 + 40, that is P + 0x428.
            /// No stack frame is built, so it returns directly through LR.
            /// </summary>
            public static void FUN_027ED1E8(RecompContext ctx) {
                Recomp.NoteEntry((uint)0x027ed1e8);
                uint savedLR = ctx.R14 & ~1u;
                Scheduler.Cycles += 42;

                Recomp.NoteBlock(ctx, (uint)0x027ed1e8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x027ed1e8);

                ctx.R0 = Loads.Word((uint)0x027ed200);
                ctx.R1 = 0;
                ctx.R0 = Loads.Word(ctx.R0);
                // With P = 0x02100000 the store below lands at 0x02100428.
                ctx.R0 = ctx.R0 + 0x400;
                Memory.Write16(ctx.R0+40, (ushort)ctx.R1);
                {
                    uint target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
                    if ((target & ~1u) != savedLR) {
                        if ((target & ~1u) - 0x027ed1ea <= 0x15) { throw Recomp.JumpError("FUN_027ED1E8", 0x027ed1fc, target); }
                        {
                            uint savedRet = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, savedRet, savedLR);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Writes 1 to the halfword at R1 + 2 and keeps the structure pointer from R0 in R4. It
            /// returns 5 when the halfword at R4 + 16 is above 1. Otherwise it calls FUN_037F9068,
            /// also calls FUN_027EAD04 if that halfword is then exactly 1, and returns 0.
            /// </summary>
            public static void FUN_027ED204(RecompContext ctx) {
                Recomp.NoteEntry((uint)0x027ed204);
                uint savedLR = ctx.R14 & ~1u;
                // When a resume is pending at one of these addresses, control jumps straight to
                // the matching label and skips the entry cycle charge, the event check and the
                // stack push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027ED228)) goto resume_0;
                    if (Recomp.TakePendingResume(0x027ED238)) goto resume_1;
                    if (Recomp.TakePendingResume(0x027ED23C)) goto label_0x027ED23C;
                }
                Scheduler.Cycles += 62;

                Recomp.NoteBlock(ctx, (uint)0x027ed204);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x027ed204);

                {
                    uint addr;
                    // Pushes R4 and then LR below SP, with R4 at the lower address, matching the
                    // two-word restore at the exit.
                    addr = ctx.R13 - 8;
                    {
                        Memory.Write32(addr, ctx.R4);
                        Memory.Write32(addr + 4, ctx.R14);
                    }
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2);
                    ctx.R13 = ctx.R13 - 8;
                }
                ctx.R2 = 1;
                Memory.Write16(ctx.R1+2, (ushort)ctx.R2);
                // R4 holds the structure pointer for the whole body, because R0 is overwritten by
                // field values. The caller's R4 comes back from the stack at the exit.
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R4+16);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0x1;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // C set with Z clear means R0 > 1, unsigned. For R0 = 2 the result is 1, so R0
                // becomes 5 and the exit is taken. R0 = 0 borrows (C clear) and R0 = 1 sets Z, so
                // both of those continue.
                if (ctx.C && !ctx.Z) {
                    ctx.R0 = 0x5;
                }
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto label_0x027ED23C;
                }
                Scheduler.Cycles += 4;

                Scheduler.Cycles += 4;
                // LR is set to the address after the call, and the same address is pushed as the
                // active call so an unwind can be matched to this call site.
                ctx.R14 = 0x027ed228;
                Recomp.PushActiveCall((uint)0x027ed228);
                // FUN_037F9068 is entered with R0 holding the field value (0 or 1), R1 the pointer
                // used for the store, and R2 = 1.
                Funcs.FUN_037F9068(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this method cannot resume at 0x027ED228, it
                // returns at once; otherwise execution continues at resume_0.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x027ed228)) return;
            resume_0:
                Scheduler.Cycles += 14;

                // The field is read again after the call. Only a value of exactly 1 leads to
                // FUN_027EAD04; any other value skips to resume_1.
                ctx.R0 = Loads.Halfword(ctx.R4+16);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0x1;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto resume_1;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // FUN_027EAD04 is entered with R0 still holding the field value 1 and R4 holding
                // the structure pointer.
                ctx.R14 = 0x027ed238;
                Recomp.PushActiveCall((uint)0x027ed238);
                Funcs.FUN_027EAD04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x027ed238)) return;
            resume_1:
                Scheduler.Cycles += 4;

                // Each path reaching this point returns 0. The early exit enters at
                // label_0x027ED23C with R0 already set to 5.
                ctx.R0 = 0;
            label_0x027ED23C:
                Scheduler.Cycles += 10;
                {
                    uint addr;
                    addr = ctx.R13;
                    {
                        ctx.R4 = Memory.Read32(addr);
                        ctx.R14 = Memory.Read32(addr + 4);
                    }
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2);
                    ctx.R13 = ctx.R13 + 8;
                }
                {
                    uint target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
                    if ((target & ~1u) != savedLR) {
                        // A return target that lands on one of this method's own labels is handled
                        // by jumping there directly instead of as an indirect jump.
                        switch (target & ~1u) {
                            case 0x027ED238: goto resume_1;
                            case 0x027ED23C: goto label_0x027ED23C;
                        }
                        // Any other target from 0x027ED206 to 0x027ED243 raises a jump error.
                        if ((target & ~1u) - 0x027ed206 <= 0x3d) { throw Recomp.JumpError("FUN_027ED204", 0x027ed240, target); }
                        {
                            uint savedRet = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, savedRet, savedLR);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Writes 9 to R1 + 2 and returns 5 if any of the halfwords at offsets 16, 18 and 20 of
            /// the structure in R4 is above 1. Otherwise it calls FUN_027EA7E8 and then rereads
            /// offsets 16 and 18 to choose how to call FUN_027EA884, with or without FUN_027EA858.
            /// It returns 0.
            /// </summary>
            public static void FUN_027ED244(RecompContext ctx) {
                Recomp.NoteEntry((uint)0x027ed244);
                uint savedLR = ctx.R14 & ~1u;
                // The eight addresses cover the four call return points (0x027ED288, 0x027ED2B0,
                // 0x027ED2D0, 0x027ED2D8) and four branch targets, each mapped to its label.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027ED288)) goto resume_0;
                    if (Recomp.TakePendingResume(0x027ED2A8)) goto resume_1;
                    if (Recomp.TakePendingResume(0x027ED2AC)) goto label_0x027ED2AC;
                    if (Recomp.TakePendingResume(0x027ED2B0)) goto resume_3;
                    if (Recomp.TakePendingResume(0x027ED2C8)) goto resume_4;
                    if (Recomp.TakePendingResume(0x027ED2D0)) goto resume_5;
                    if (Recomp.TakePendingResume(0x027ED2D8)) goto resume_6;
                    if (Recomp.TakePendingResume(0x027ED2DC)) goto label_0x027ED2DC;
                }
                Scheduler.Cycles += 62;

                Recomp.NoteBlock(ctx, (uint)0x027ed244);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x027ed244);

                {
                    uint addr;
                    addr = ctx.R13 - 8;
                    {
                        Memory.Write32(addr, ctx.R4);
                        Memory.Write32(addr + 4, ctx.R14);
                    }
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2);
                    ctx.R13 = ctx.R13 - 8;
                }
                ctx.R2 = 9;
                Memory.Write16(ctx.R1+2, (ushort)ctx.R2);
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R4+16);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0x1;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (ctx.C && !ctx.Z) {
                    ctx.R0 = 0x5;
                }
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto label_0x027ED2DC;
                }
                Scheduler.Cycles += 18;

                // R1 is reused for the field reads once its pointer has served the R1 + 2 store.
                ctx.R1 = Loads.Halfword(ctx.R4+18);
                {
                    uint lhs = ctx.R1;
                    uint rhs = 0x1;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // This is the same unsigned above-1 test as for offset 16. A value of 3 at offset
                // 18 sets R0 to 5 and exits, so the call below runs only when all three fields are
                // 0 or 1.
                if (ctx.C && !ctx.Z) {
                    ctx.R0 = 0x5;
                }
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto label_0x027ED2DC;
                }
                Scheduler.Cycles += 18;

                ctx.R1 = Loads.Halfword(ctx.R4+20);
                {
                    uint lhs = ctx.R1;
                    uint rhs = 0x1;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (ctx.C && !ctx.Z) {
                    ctx.R0 = 0x5;
                }
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto label_0x027ED2DC;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // FUN_027EA7E8 is entered with R0 holding the offset 16 value, R1 the offset 20
                // value, R2 = 9 and R4 the structure pointer.
                ctx.R14 = 0x027ed288;
                Recomp.PushActiveCall((uint)0x027ed288);
                Funcs.FUN_027EA7E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x027ed288)) return;
            resume_0:
                Scheduler.Cycles += 14;

                ctx.R0 = Loads.Halfword(ctx.R4+16);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0x1;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // If offset 16 is not 1 after the call, control goes to resume_4. That path calls
                // FUN_027EA884 with 0x8000 and then FUN_027EA858 with 2, and skips the store at
                // resume_3.
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto resume_4;
                }
                Scheduler.Cycles += 14;

                ctx.R0 = Loads.Halfword(ctx.R4+18);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0x1;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // If offset 16 is 1 and offset 18 is not, FUN_027EA884 receives 0. If both are 1,
                // it receives the word loaded from 0x027ED2E4.
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto resume_1;
                }
                Scheduler.Cycles += 10;

                ctx.R0 = Loads.Word((uint)0x027ed2e4);
                Scheduler.Cycles += 22;
                goto label_0x027ED2AC;
            resume_1:
                Scheduler.Cycles += 4;

                ctx.R0 = 0;
            // Both argument paths join here with the argument already in R0.
            label_0x027ED2AC:
                Scheduler.Cycles += 4;

                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ed2b0;
                Recomp.PushActiveCall((uint)0x027ed2b0);
                Funcs.FUN_027EA884(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x027ed2b0)) return;
            resume_3:
                Scheduler.Cycles += 44;

                // Copies the offset 20 halfword into another block. The word at 0x027ED2E8 is
                // dereferenced to a base Q, and the value is stored at Q + 0x300 + 88, that is Q +
                // 0x358. With Q = 0x02200000 the store lands at 0x02200358.
                ctx.R0 = Loads.Word((uint)0x027ed2e8);
                ctx.R1 = Loads.Halfword(ctx.R4+20);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 + 0x300;
                Memory.Write16(ctx.R0+88, (ushort)ctx.R1);
                Scheduler.Cycles += 22;
                // Jumping to resume_6 skips the 0x8000 and 2 calls, so this path also ends with R0
                // set to 0.
                goto resume_6;
            resume_4:
                Scheduler.Cycles += 8;

                ctx.R0 = 0x8000;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ed2d0;
                Recomp.PushActiveCall((uint)0x027ed2d0);
                Funcs.FUN_027EA884(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x027ed2d0)) return;
            resume_5:
                Scheduler.Cycles += 8;

                ctx.R0 = 2;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ed2d8;
                Recomp.PushActiveCall((uint)0x027ed2d8);
                Funcs.FUN_027EA858(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x027ed2d8)) return;
            resume_6:
                Scheduler.Cycles += 4;

                ctx.R0 = 0;
            label_0x027ED2DC:
                Scheduler.Cycles += 10;
                {
                    uint addr;
                    addr = ctx.R13;
                    {
                        ctx.R4 = Memory.Read32(addr);
                        ctx.R14 = Memory.Read32(addr + 4);
                    }
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2);
                    ctx.R13 = ctx.R13 + 8;
                }
                {
                    uint target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
                    if ((target & ~1u) != savedLR) {
                        // Return targets that match a label in this list, such as 0x027ED2C8 for
                        // resume_4, jump back into the body. 0x027ED288, 0x027ED2B0 and 0x027ED2D0
                        // are not listed and go on to the range check.
                        switch (target & ~1u) {
                            case 0x027ED2A8: goto resume_1;
                            case 0x027ED2AC: goto label_0x027ED2AC;
                            case 0x027ED2C8: goto resume_4;
                            case 0x027ED2D8: goto resume_6;
                            case 0x027ED2DC: goto label_0x027ED2DC;
                        }
                        // Any remaining target from 0x027ED246 to 0x027ED2E3 raises a jump error.
                        if ((target & ~1u) - 0x027ed246 <= 0x9d) { throw Recomp.JumpError("FUN_027ED244", 0x027ed2e0, target); }
                        {
                            uint savedRet = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, savedRet, savedLR);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                }
            }
        }
    }
}
