/*
 * Runs a set of ARM7 guest routines against the register file in RecompContext, adding to
 * Scheduler.Cycles as it goes and running events once the count reaches Scheduler.NextEvent. Guest
 * calls become C# calls bracketed by PushActiveCall and PopActiveCall. After each call, an unwind
 * in progress either resumes at that return address or makes the method return at once; on
 * re-entry, a pending resume jumps straight to the matching label. Exits compare R14 with the link
 * captured at entry and use IndirectJump and TailJump when they differ. FUN_037FCA3C and
 * FUN_037FCAAC share one stack frame, and FUN_037FCAAC repeats through static_1_037FCAA4 while a
 * stack slot is nonzero.
 */
namespace RecompiledFuncs.ARM7;

using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // Entry: 0x037FC9B4
        public static void FUN_037FC9B4(RecompContext ctx) {
            Recomp.NoteEntry(0x037FC9B4u);
            // Link address with the Thumb bit cleared; each exit compares the final R14 against it
            // to tell a plain return from a jump elsewhere.
            uint __link = ctx.R14 & ~1u;
            // On re-entry during a resume, jump to the label just after the call whose return
            // address is pending, skipping the work already done before that call.
            if(Recomp.HasPendingResume) {
                if(Recomp.TakePendingResume(0x037FC9C4u)) goto L0;
                if(Recomp.TakePendingResume(0x037FC9DCu)) goto L1;
                if(Recomp.TakePendingResume(0x037FC9E4u)) goto L2;
                if(Recomp.TakePendingResume(0x037FCA14u)) goto L3;
                if(Recomp.TakePendingResume(0x037FCA18u)) goto L4;
                if(Recomp.TakePendingResume(0x037FCA20u)) goto L5;
                if(Recomp.TakePendingResume(0x037FCA24u)) goto L6;
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FC9B4u);
            // Scheduler events run here, before this block changes any guest state, once the cycle
            // count reaches the next event deadline.
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FC9B4u);
            // R8 is tested against zero, then against R7; only when R8 is nonzero and differs from
            // R7 does control leave through static_1_037FC9AC instead of continuing here.
            ctx.Z = ctx.R8 == 0;
            if(ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 4;
                {
                    // Flags follow ARM subtract-and-compare rules: C means no borrow, and V is set
                    // when operands of opposite sign give a result whose sign differs from the
                    // first operand.
                    uint __val_0 = ctx.R8;
                    uint __op_1 = ctx.R7;
                    uint __tmp_2 = __val_0 - __op_1;
                    ctx.N = (int)(__tmp_2) < 0;
                    ctx.Z = __tmp_2 == 0;
                    ctx.C = __val_0 >= __op_1;
                    ctx.V = (int)((__val_0 ^ __op_1) & (__val_0 ^ __tmp_2)) < 0;
                }
                if(!ctx.Z) {
                    Scheduler.Cycles += 4;
                    uint __retaddr = ctx.R14;
                    // Hands off to static_1_037FC9AC with R14 unchanged, and TailJump resolves its
                    // return address against the entry link; the code below is skipped.
                    Original.static_1_037FC9AC(ctx);
                    Recomp.TailJump(ctx, __retaddr, __link);
                    return;
                }
            }
            L0:
            Scheduler.Cycles += 8;
            {
                // This is a chained compare. Z stays set when R8 is zero, so the word at
                // 0x037FCA30 is only loaded and compared when R8 is nonzero. Example: R8 = 0 keeps
                // Z = 1 and falls to the FUN_037FE598 call; a nonzero R8 unequal to that word
                // gives Z = 0 and goes to L2.
                uint __val_0 = ctx.R8;
                uint __op_1 = 0;
                uint __tmp_2 = __val_0 - __op_1;
                ctx.N = (int)(__tmp_2) < 0;
                ctx.Z = __tmp_2 == 0;
                ctx.C = __val_0 >= __op_1;
                ctx.V = (int)((__val_0 ^ __op_1) & (__val_0 ^ __tmp_2)) < 0;
            }
            if(!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word(0x037FCA30u);
            }
            if(!ctx.Z) {
                {
                    uint __val_0 = ctx.R8;
                    uint __op_1 = ctx.R0;
                    uint __tmp_2 = __val_0 - __op_1;
                    ctx.N = (int)(__tmp_2) < 0;
                    ctx.Z = __tmp_2 == 0;
                    ctx.C = __val_0 >= __op_1;
                    ctx.V = (int)((__val_0 ^ __op_1) & (__val_0 ^ __tmp_2)) < 0;
                }
            }
            if(!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L2;
            }
            // Reached when R8 is zero or equals the loaded word: FUN_037FE598 gets R5, and the
            // routine returns 0.
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 4;
            // R14 is set to the guest return address, so callees and the resume logic see the same
            // link the guest code would.
            ctx.R14 = 0x037FC9DC;
            Recomp.PushActiveCall(0x037FC9DCu);
            Original.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this return address is not where it stops, return
            // immediately so the unwind keeps moving up; otherwise continue at L1.
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC9DCu)) return;
            L1:
            Scheduler.Cycles += 4;
            ctx.R0 = 0;
            Scheduler.Cycles += 4;
            goto L6;
            L2:
            Scheduler.Cycles += 8;
            // Field 0x54 of the object at R8 is compared with R6. When they already match, the
            // update below is skipped and only the FUN_037FE598 call and return value 1 remain.
            ctx.R0 = Loads.Word(ctx.R8 + 0x54u);
            {
                uint __val_0 = ctx.R0;
                uint __op_1 = ctx.R6;
                uint __tmp_2 = __val_0 - __op_1;
                ctx.N = (int)(__tmp_2) < 0;
                ctx.Z = __tmp_2 == 0;
                ctx.C = __val_0 >= __op_1;
                ctx.V = (int)((__val_0 ^ __op_1) & (__val_0 ^ __tmp_2)) < 0;
            }
            if(ctx.Z) {
                Scheduler.Cycles += 4;
                goto L4;
            }
            Scheduler.Cycles += 18;
            {
                uint __val_0 = ctx.R4;
                uint __op_1 = 0;
                uint __tmp_2 = __val_0 - __op_1;
                ctx.N = (int)(__tmp_2) < 0;
                ctx.Z = __tmp_2 == 0;
                ctx.C = __val_0 >= __op_1;
                ctx.V = (int)((__val_0 ^ __op_1) & (__val_0 ^ __tmp_2)) < 0;
            }
            // The loads and the store below depend on Z from the R4 test. When R4 is zero, the
            // word at R7+0x4C goes to offset 0x24 of the object whose address is read from
            // 0x037FCA2C; otherwise it goes to R4+0x4C. None of these steps touches the flags, so
            // each test sees the same Z.
            if(ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Word(ctx.R7 + 0x4Cu);
            }
            if(ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word(0x037FCA2Cu);
            }
            if(ctx.Z) {
                Memory.Write32(ctx.R0 + 0x24u, ctx.R1);
            }
            if(!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word(ctx.R7 + 0x4Cu);
            }
            if(!ctx.Z) {
                Memory.Write32(ctx.R4 + 0x4Cu, ctx.R0);
            }
            // R6 is stored into field 0x54 of R7 and R7 is passed to FUN_037FC388. FUN_037FC430
            // then runs with whatever registers that call leaves.
            ctx.R0 = ctx.R7;
            Memory.Write32(ctx.R7 + 0x54u, ctx.R6);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCA14;
            Recomp.PushActiveCall(0x037FCA14u);
            Original.FUN_037FC388(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCA14u)) return;
            L3:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCA18;
            Recomp.PushActiveCall(0x037FCA18u);
            Original.FUN_037FC430(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCA18u)) return;
            L4:
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCA20;
            Recomp.PushActiveCall(0x037FCA20u);
            Original.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCA20u)) return;
            L5:
            Scheduler.Cycles += 2;
            // Return value 1 for the paths through L4; the L1 path returns 0 instead.
            ctx.R0 = 1;
            L6:
            Scheduler.Cycles += 6;
            {
                // Restores R4 to R8 and R14 from the six words at R13, then drops them from the
                // stack. The amount from SequentialSaving is taken back off the cycle count for
                // the six-word transfer.
                uint __op = ctx.R13;
                ctx.R4 = Memory.Read32(__op);
                ctx.R5 = Memory.Read32((uint)(__op + 4));
                ctx.R6 = Memory.Read32((uint)(__op + 8));
                ctx.R7 = Memory.Read32((uint)(__op + 12));
                ctx.R8 = Memory.Read32((uint)(__op + 16));
                ctx.R14 = Memory.Read32((uint)(__op + 20));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__op, 6);
            }
            ctx.R13 = ctx.R13 + 0x18u;
            // JumpCycles receives the target together with its Thumb bit.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
            // A return to the entry link is a normal return.
            if((ctx.R14 & ~1u) == __link) goto jumpret;
            // Targets inside this routine continue at their labels, because that code is already
            // handled by this method.
            switch(ctx.R14 & ~1u) {
                case 0x037FC9C4u: {
                    goto L0;
                }
                case 0x037FC9E4u: {
                    goto L2;
                }
                case 0x037FCA18u: {
                    goto L4;
                }
                case 0x037FCA24u: {
                    goto L6;
                }
            default: {
                uint __retaddr = ctx.R14;
                // Any other address inside this routine's range has no label here and raises
                // JumpError; addresses outside the range are dispatched through IndirectJump.
                if((ctx.R14 & ~1u) >= 0x037FC9B6u && (ctx.R14 & ~1u) < 0x037FCA2Cu) throw Recomp.JumpError("FUN_037FC9B4", 0x037FCA28u, ctx.R14);
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, __retaddr, __link);
                break;
            }
            }
            // Bit 5 of CPSR is the ARM Thumb state bit. It is copied from bit 0 of R14, so an odd
            // return address yields CPSR | 0x20 and an even one clears the bit.
            jumpret:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        // Entry: 0x037FCA34
        public static void FUN_037FCA34(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCA34u);
            uint __link = ctx.R14 & ~1u;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FCA34u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FCA34u);
            // Returns field 0x54 of the object in R0, the same offset FUN_037FC9B4 reads and
            // writes.
            ctx.R0 = Loads.Word(ctx.R0 + 0x54u);
            {
                uint __retaddr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retaddr, (__retaddr & 1u) != 0);
                // Returning to the entry link needs only the Thumb-state update below.
                if((ctx.R14 & ~1u) != __link) {
                    if((ctx.R14 & ~1u) >= 0x037FCA36u && (ctx.R14 & ~1u) < 0x037FCA3Cu) throw Recomp.JumpError("FUN_037FCA34", 0x037FCA38u, __retaddr);
                    Recomp.IndirectJump(ctx, __retaddr);
                    Recomp.TailJump(ctx, __retaddr, __link);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        // Entry: 0x037FCA3C
        public static void FUN_037FCA3C(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCA3Cu);
            uint __link = ctx.R14 & ~1u;
            if(Recomp.HasPendingResume) {
                if(Recomp.TakePendingResume(0x037FCA54u)) goto L0;
                if(Recomp.TakePendingResume(0x037FCA68u)) goto L1;
                if(Recomp.TakePendingResume(0x037FCA9Cu)) goto L2;
            }
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x037FCA3Cu);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FCA3Cu);
            {
                // Saves R4, R5 and R14 below R13 (12 bytes); FUN_037FCAAC restores these same
                // three words when the frame is torn down.
                uint __op = ctx.R13;
                Memory.Write32((uint)(__op - 0xCu), ctx.R4);
                Memory.Write32((uint)(__op - 0x8u), ctx.R5);
                Memory.Write32((uint)(__op - 0x4u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(__op - 0xCu), 3);
                ctx.R13 = ctx.R13 - 0xCu;
            }
            // Reserves 0x34 more bytes. R13+0 and R13+4 hold an argument and a pointer, and the
            // buffer at R13+8 goes to FUN_037FDC6C and FUN_037FDD9C. R5 keeps the incoming R0.
            ctx.R13 = ctx.R13 - 0x34u;
            ctx.R4 = ctx.R13 + 8;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCA54;
            Recomp.PushActiveCall(0x037FCA54u);
            Original.FUN_037FDC6C(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCA54u)) return;
            L0:
            Scheduler.Cycles += 16;
            // Follows a pointer chain from the word at 0x037FCACC through offsets 8 and 0 and
            // keeps the result at R13+4, the slot FUN_037FCAAC later tests.
            ctx.R0 = Loads.Word(0x037FCACCu);
            ctx.R0 = Loads.Word(ctx.R0 + 0x8u);
            ctx.R0 = Loads.Word(ctx.R0 + 0x0u);
            Memory.Write32((uint)(ctx.R13 + 0x4u), ctx.R0);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCA68;
            Recomp.PushActiveCall(0x037FCA68u);
            // R0 is not changed between this call's return and the move into R5. That value is
            // later handed to FUN_037FE598 in FUN_037FCAAC.
            Original.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCA68u)) return;
            L1:
            Scheduler.Cycles += 32;
            ctx.R1 = Loads.Word(0x037FCAD0u);
            ctx.R2 = Loads.Word((uint)(ctx.R13 + 0x4u));
            Scheduler.Cycles += 2 + CPUTiming.UnsignedMultiply(ctx.R1);
            // The entry argument in R5 times a constant word gives a 64-bit product in R12:R1.
            // That product is shifted right by 6 into R2:R1 as a 64-bit argument. Example: product
            // 0x1_00000040 gives R1 = 0x04000001 and R2 = 0.
            ulong __product = (ulong)(ctx.R5) * (ulong)(ctx.R1);
            ctx.R1 = (uint)__product;
            ctx.R12 = (uint)(__product >> 32);
            // The object held at R13+4 gets the buffer address at offset 0x94.
            Memory.Write32((uint)(ctx.R2 + 0x94u), ctx.R4);
            ctx.R1 = ctx.R1 >> 6;
            ctx.R2 = ctx.R13 + 4;
            ctx.R5 = ctx.R0;
            // The word at R13 becomes the address R13+4, passed on the stack as a fifth argument
            // beside R0 to R3.
            Memory.Write32(ctx.R13 + 0x0u, ctx.R2);
            ctx.R3 = Loads.Word(0x037FCAD4u);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R12 >> 6;
            ctx.R1 = ctx.R1 | (ctx.R12 << 26);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCA9C;
            Recomp.PushActiveCall(0x037FCA9Cu);
            Original.FUN_037FDD9C(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCA9Cu)) return;
            L2:
            Scheduler.Cycles += 4;
            // R4 is cleared, so the first FUN_037FC860 call made through static_1_037FCAA4 gets R0
            // = 0.
            ctx.R4 = 0;
            Scheduler.Cycles += 4;
            uint __retaddr = ctx.R14;
            // Control passes to FUN_037FCAAC, which finishes with the frame built above.
            Original.FUN_037FCAAC(ctx);
            Recomp.TailJump(ctx, __retaddr, __link);
        }
        // Entry: 0x037FCAA4
        public static void static_1_037FCAA4(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCAA4u);
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FCAA4u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FCAA4u);
            // One step of the FUN_037FCAAC loop: FUN_037FC860 receives R4, then FUN_037FCAAC
            // checks the slot at R13+4 again. Each step nests one more C# call rather than looping
            // in place.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCAACu;
            Recomp.PushActiveCall(0x037FCAACu);
            Original.FUN_037FC860(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCAACu)) return;
            Original.FUN_037FCAAC(ctx);
        }
        // Entry: 0x037FCAAC
        public static void FUN_037FCAAC(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCAACu);
            uint __link = ctx.R14 & ~1u;
            // Resuming at 0x037FCAC0 skips straight to the frame teardown, since the only call
            // with that return address is the final FUN_037FE598.
            if(!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FCAC0u)) {
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x037FCAACu);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FCAACu);
                // Repeats while the word at R13+4 is nonzero; R13 must still point at the frame
                // set up by FUN_037FCA3C.
                ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                {
                    uint __val_0 = ctx.R0;
                    uint __op_1 = 0;
                    uint __tmp_2 = __val_0 - __op_1;
                    ctx.N = (int)(__tmp_2) < 0;
                    ctx.Z = __tmp_2 == 0;
                    ctx.C = __val_0 >= __op_1;
                    ctx.V = (int)((__val_0 ^ __op_1) & (__val_0 ^ __tmp_2)) < 0;
                }
                if(!ctx.Z) {
                    Scheduler.Cycles += 4;
                    uint __callret = ctx.R14;
                    Original.static_1_037FCAA4(ctx);
                    Recomp.TailJump(ctx, __callret, __link);
                    return;
                }
                Scheduler.Cycles += 4;
                // Once the slot is zero, R5 (the FUN_037FE584 result kept by FUN_037FCA3C) goes to
                // FUN_037FE598.
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FCAC0;
                Recomp.PushActiveCall(0x037FCAC0u);
                Original.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCAC0u)) return;
            }
            Scheduler.Cycles += 8;
            // Releases the 0x34-byte area, then pops the R4, R5 and R14 pushed by FUN_037FCA3C,
            // 0x40 bytes in total.
            ctx.R13 = ctx.R13 + 0x34u;
            {
                uint __op = ctx.R13;
                ctx.R4 = Memory.Read32(__op);
                ctx.R5 = Memory.Read32((uint)(__op + 4));
                ctx.R14 = Memory.Read32((uint)(__op + 8));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__op, 3);
                ctx.R13 = ctx.R13 + 0xCu;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
            if((ctx.R14 & ~1u) != __link) {
                uint __retaddr = ctx.R14;
                // A return address inside this routine's own range raises JumpError, since no
                // label covers it.
                if((ctx.R14 & ~1u) >= 0x037FCAAEu && (ctx.R14 & ~1u) < 0x037FCACCu) throw Recomp.JumpError("FUN_037FCAAC", 0x037FCAC8u, ctx.R14);
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, __retaddr, __link);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        // Entry: 0x037FCAD8
        public static void FUN_037FCAD8(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCAD8u);
            uint __link = ctx.R14 & ~1u;
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x037FCAD8u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FCAD8u);
            // Takes the object pointer from the slot at R0 and zeroes the slot. That object
            // becomes the new R0, and its field 0x94 is zeroed too. When R0 points at a slot like
            // R13+4 in FUN_037FCA3C, this is the change that lets FUN_037FCAAC stop repeating.
            ctx.R2 = Loads.Word(ctx.R0 + 0x0u);
            ctx.R1 = 0;
            Memory.Write32((uint)(ctx.R0 + 0x0u), ctx.R1);
            ctx.R12 = Loads.Word(0x037FCAF4u);
            ctx.R0 = ctx.R2;
            Memory.Write32((uint)(ctx.R2 + 0x94u), ctx.R1);
            {
                // Continues at the address read from 0x037FCAF4 with R14 unchanged, so that code
                // returns straight to this routine's caller.
                uint __target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                // A target equal to the entry link is treated as a plain return.
                if((__target & ~1u) != __link) {
                    if((__target & ~1u) >= 0x037FCADAu && (__target & ~1u) < 0x037FCAF4u) throw Recomp.JumpError("FUN_037FCAD8", 0x037FCAF0u, __target);
                    uint __retaddr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __retaddr, __link);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        // Entry: 0x037FCAF8
        public static void FUN_037FCAF8(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCAF8u);
            uint __link = ctx.R14 & ~1u;
            if(Recomp.HasPendingResume) {
                if(Recomp.TakePendingResume(0x037FCB04u)) goto L0;
                if(Recomp.TakePendingResume(0x037FCB14u)) goto L1;
            }
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FCAF8u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FCAF8u);
            {
                // Pushes R3, R4, R5 and R14 (16 bytes); the epilogue pops them in the same order.
                uint __op = ctx.R13;
                Memory.Write32((uint)(__op - 0x10u), ctx.R3);
                Memory.Write32((uint)(__op - 0xCu), ctx.R4);
                Memory.Write32((uint)(__op - 0x8u), ctx.R5);
                Memory.Write32((uint)(__op - 0x4u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(__op - 0x10u), 4);
                ctx.R13 = ctx.R13 - 0x10u;
            }
            // R5 keeps the new value across FUN_037FE584, whose result stays in R0 untouched until
            // FUN_037FE598 receives it.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCB04;
            Recomp.PushActiveCall(0x037FCB04u);
            Original.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCB04u)) return;
            L0:
            Scheduler.Cycles += 12;
            ctx.R1 = Loads.Word(0x037FCB20u);
            // Swaps field 0x28 of the object whose address is read from 0x037FCB20: the old value
            // goes to R4 and R5 is stored in its place.
            ctx.R4 = Loads.Word(ctx.R1 + 0x28u);
            Memory.Write32((uint)(ctx.R1 + 0x28u), ctx.R5);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCB14;
            Recomp.PushActiveCall(0x037FCB14u);
            Original.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCB14u)) return;
            L1:
            Scheduler.Cycles += 8;
            // Returns the previous field value in R0. Example: field 5 with new value 9 leaves the
            // field at 9 and returns 5.
            ctx.R0 = ctx.R4;
            {
                uint __op = ctx.R13;
                ctx.R3 = Memory.Read32(__op);
                ctx.R4 = Memory.Read32((uint)(__op + 4));
                ctx.R5 = Memory.Read32((uint)(__op + 8));
                ctx.R14 = Memory.Read32((uint)(__op + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__op, 4);
                ctx.R13 = ctx.R13 + 0x10u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
            if((ctx.R14 & ~1u) != __link) {
                uint __retaddr = ctx.R14;
                if((ctx.R14 & ~1u) >= 0x037FCAFAu && (ctx.R14 & ~1u) < 0x037FCB20u) throw Recomp.JumpError("FUN_037FCAF8", 0x037FCB1Cu, ctx.R14);
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, __retaddr, __link);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        // Entry: 0x037FCB24
        public static void FUN_037FCB24(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCB24u);
            if(Recomp.HasPendingResume) {
                if(Recomp.TakePendingResume(0x037FCB2Cu)) goto L0;
                if(Recomp.TakePendingResume(0x037FCB30u)) goto L1;
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FCB24u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FCB24u);
            {
                // Pushes R3 and R14 (8 bytes). Nothing here pops them, because the only exits are
                // the unwind returns after each call.
                uint __op = ctx.R13;
                Memory.Write32((uint)(__op - 0x8u), ctx.R3);
                Memory.Write32((uint)(__op - 0x4u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(__op - 0x8u), 2);
                ctx.R13 = ctx.R13 - 0x8u;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCB2C;
            Recomp.PushActiveCall(0x037FCB2Cu);
            Original.FUN_037FE570(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCB2Cu)) return;
            L0:
            Scheduler.Cycles += 2;
            // Each loop pass starts a block here, so due scheduler events run between calls to
            // FUN_037FCB34.
            Recomp.NoteBlock(ctx, 0x037FCB2Cu);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FCB2Cu);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCB30;
            Recomp.PushActiveCall(0x037FCB30u);
            Original.FUN_037FCB34(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCB30u)) return;
            L1:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            // Loops back with no exit condition: FUN_037FE570 runs once, and FUN_037FCB34 runs on
            // every pass.
            goto L0;
        }
        // Entry: 0x037FCB34
        public static void FUN_037FCB34(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCB34u);
            uint __link = ctx.R14 & ~1u;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FCB34u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FCB34u);
            // Jumps to the address read from 0x037FCB3C without touching R0 to R3 or R14, so
            // arguments and the return address pass through unchanged.
            ctx.R12 = Loads.Word(0x037FCB3Cu);
            {
                uint __target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if((__target & ~1u) != __link) {
                    if((__target & ~1u) >= 0x037FCB36u && (__target & ~1u) < 0x037FCB3Cu) throw Recomp.JumpError("FUN_037FCB34", 0x037FCB38u, __target);
                    uint __retaddr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __retaddr, __link);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
