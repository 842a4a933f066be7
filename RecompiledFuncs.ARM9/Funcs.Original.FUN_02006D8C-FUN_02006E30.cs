/*
 * Runs five guest ARM routines against the registers and flags in a RecompContext, emulated memory
 * and the shared cycle counter in Scheduler. Most methods push registers to the guest stack and
 * reserve a local area. They call other Funcs methods with arguments in R0-R2 and test R0 on
 * return. They then pop a return address that decides whether to return to the C# caller, loop to
 * an internal label or jump elsewhere. Each call sits between PushActiveCall and PopActiveCall
 * with a resume value, so an unwind can leave a method early and a later entry with a pending
 * resume jumps straight to the code after that call. Four methods call FUN_02006618 with the
 * object in R0, a small code in R1 and 1 in R2, after storing a pointer into their own stack area
 * at offset 16 of that object.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an object pointer in R0, a value in R1 that becomes R0 for FUN_020067F8, and a
        /// value in R2 kept in R6 for later. It returns 1 in R0 only when FUN_020067F8 and
        /// FUN_02006618 both return nonzero, otherwise 0. A nonzero FUN_020067F8 result is stored
        /// at object offset 8 and is overwritten there with 0 if FUN_02006618 then returns 0.
        /// </summary>
        public static void FUN_02006D8C(RecompContext ctx) {
            // Entry: 0x02006D8C
            Recomp.NoteEntry(33582476);
            // The epilogue compares the popped link value against this to tell a plain return to
            // this method's caller from any other target.
            uint entryLrThumb = ctx.R14 & ~1u; // saved so we can detect return to caller
            // While an unwind is being resumed, control skips the prologue and lands after the
            // matching call, relying on the ctx registers and guest stack already holding this
            // method's frame. Each value tested here is the same one passed to PushActiveCall
            // before that call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33582498u)) goto _ret_0x02006DCA;
                if (Recomp.TakePendingResume(33582508u)) goto _ret_0x02006DDC;
                if (Recomp.TakePendingResume(33582536u)) goto _ret_0x02006DF8;
                if (Recomp.TakePendingResume(33582544u)) goto _ret_0x02006E0C;
                if (Recomp.TakePendingResume(33582546u)) goto _ret_0x02006E1A;
            }
            // Charges fetch cycles for the first block, then lets the scheduler run any due events
            // before guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(33582464u, 10, true) + CPUTiming.FetchCycles(33582496u, 1, true);
            Recomp.NoteBlock(ctx, 33582476u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33582476u); }
            // Pushes R3-R7 and LR as six words below the incoming SP, lowest register at the
            // lowest address, then reserves 296 more bytes; the frame is 24 + 296 = 320 bytes and
            // the epilogue undoes both steps in reverse.
            uint sp_07BDE470 = ctx.R13;
            uint addr_07BDE468 = sp_07BDE470 - 24u;
            Memory.Write32(addr_07BDE468, ctx.R3);
            Memory.Write32(addr_07BDE468 + 4, ctx.R4);
            Memory.Write32(addr_07BDE468 + 8, ctx.R5);
            Memory.Write32(addr_07BDE468 + 12, ctx.R6);
            Memory.Write32(addr_07BDE468 + 16, ctx.R7);
            Memory.Write32(addr_07BDE468 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_07BDE468, 6, true);
            ctx.R13 = sp_07BDE470 - 24u;
            ctx.R13 = ctx.R13 - 296u;
            // R5 keeps the object pointer and R6 the third argument across the calls below, since
            // these registers are restored in the epilogue; R4 starts as the 0 result.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R2;
            ctx.R4 = 0u;
            // Moves R1 to R0 with flags set as an add of zero: N and Z follow the value, while C
            // and V always come out false because r + 0 is never below r and both xor terms are
            // zero. For example 0x80000000 gives N true and Z false.
            uint val_07BDE470 = ctx.R1;
            uint val_0b = 0u;
            uint r_07BDE470 = val_07BDE470 + val_0b;
            ctx.N = (int)r_07BDE470 < 0;
            ctx.Z = r_07BDE470 == 0;
            ctx.C = r_07BDE470 < val_07BDE470;
            ctx.V = (int)((val_07BDE470 ^ r_07BDE470) & (val_0b ^ r_07BDE470)) < 0;
            ctx.R0 = r_07BDE470;
            // FUN_020067F8 gets a pointer to the local area's base in R1 and to sp+16 in R2; the
            // word at the base is zeroed first.
            ctx.R1 = ctx.R13;
            ctx.R2 = ctx.R13 + 16u;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33581048u, true);
            // LR is the resume value 33582498 plus 1, the low bit marking a Thumb return.
            ctx.R14 = 33582499u;
            Recomp.PushActiveCall(33582498u);
            Funcs.FUN_020067F8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this frame is not the resume target, return at once
            // without the epilogue, so SP and the guest stack are left as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33582498u)) return;
        _ret_0x02006DCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33582496u, 2, true);
            // A zero result from FUN_020067F8 skips the rest and returns R4, still 0; otherwise
            // the result is kept in R7.
            uint reg_r0_0 = ctx.R0;
            ctx.Z = reg_r0_0 == 0u;
            ctx.R7 = reg_r0_0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33582546u, true);
                goto _ret_0x02006E1A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33582496u, 3, true);
            // FUN_02006C5C gets only the object pointer in R0; R1-R3 hold whatever the previous
            // call left.
            uint val_07BDE478 = ctx.R5;
            uint val_0b_1 = 0u;
            uint r_07BDE478 = val_07BDE478 + val_0b_1;
            ctx.N = (int)r_07BDE478 < 0;
            ctx.Z = r_07BDE478 == 0;
            ctx.C = r_07BDE478 < val_07BDE478;
            ctx.V = (int)((val_07BDE478 ^ r_07BDE478) & (val_0b_1 ^ r_07BDE478)) < 0;
            ctx.R0 = r_07BDE478;
            Scheduler.Cycles += CPUTiming.JumpCycles(33582172u, true);
            ctx.R14 = 33582509u;
            Recomp.PushActiveCall(33582508u);
            Funcs.FUN_02006C5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33582508u)) return;
        _ret_0x02006DDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33582496u, 10, true) + CPUTiming.FetchCycles(33582528u, 4, true);
            // Builds the inputs for FUN_02006618. The FUN_020067F8 result goes to object offset 8
            // and a pointer to sp+4 to object offset 16. At sp+4 goes a copy of the base word, at
            // sp+8 the pointer sp+16, and at sp+12 the third argument saved in R6.
            ctx.R0 = ctx.R13 + 4u;
            Memory.Write32(ctx.R5 + 8, ctx.R7);
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R13 + 16u;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Copies the object pointer to R0 setting only C and V; N and Z come from the move of
            // 1 into R6 just below.
            uint val_07BDE47C = ctx.R5;
            uint val_0b_2 = 0u;
            uint r_07BDE47C = val_07BDE47C + val_0b_2;
            ctx.C = r_07BDE47C < val_07BDE47C;
            ctx.V = (int)((val_07BDE47C ^ r_07BDE47C) & (val_0b_2 ^ r_07BDE47C)) < 0;
            ctx.R0 = r_07BDE47C;
            // FUN_02006618 is called with the object, 13 and 1, and R6 now holds 1 as the success
            // value.
            ctx.R1 = 13u;
            ctx.R2 = 1u;
            uint val_01 = 1u;
            ctx.N = (int)val_01 < 0;
            ctx.Z = val_01 == 0;
            ctx.R6 = val_01;
            Scheduler.Cycles += CPUTiming.JumpCycles(33580568u, true);
            ctx.R14 = 33582537u;
            Recomp.PushActiveCall(33582536u);
            Funcs.FUN_02006618(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33582536u)) return;
        _ret_0x02006DF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33582528u, 2, true);
            // A nonzero result returns 1 through R4; zero falls into the next label, which writes
            // R4, still 0, over the pointer stored at object offset 8.
            uint reg_r0_3 = ctx.R0;
            ctx.Z = reg_r0_3 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33582544u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33582528u, 2, true);
                ctx.R4 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33582546u, true);
                goto _ret_0x02006E1A;
            }
        _ret_0x02006E0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33582528u, 1, true);
            // Reached by fall-through or by a popped return address equal to this label, so R5
            // must still hold the object pointer.
            Memory.Write32(ctx.R5 + 8, ctx.R4);
        _ret_0x02006E1A:
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33582528u, 3, true);
                uint val_07BDE480 = ctx.R4;
                uint val_0b_3 = 0u;
                uint r_07BDE480 = val_07BDE480 + val_0b_3;
                ctx.N = (int)r_07BDE480 < 0;
                ctx.Z = r_07BDE480 == 0;
                ctx.C = r_07BDE480 < val_07BDE480;
                ctx.V = (int)((val_07BDE480 ^ r_07BDE480) & (val_0b_3 ^ r_07BDE480)) < 0;
                ctx.R0 = r_07BDE480;
                ctx.R13 = ctx.R13 + 296u;
                uint addr_07BDE484 = ctx.R13;
                uint addr_04 = addr_07BDE484;
                ctx.R3 = Memory.Read32(addr_04);
                ctx.R4 = Memory.Read32(addr_04 + 4);
                ctx.R5 = Memory.Read32(addr_04 + 8);
                ctx.R6 = Memory.Read32(addr_04 + 12);
                ctx.R7 = Memory.Read32(addr_04 + 16);
                uint addr_014 = Memory.Read32(addr_04 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_04, 6, false);
                ctx.R13 = addr_07BDE484 + 24u;
                // The popped value picks the exit. The caller's address returns normally. 33582544
                // and 33582546 loop back to the two labels here. Any other address from 33582478
                // up to, but not including, 33582552 (FUN_02006DD8's entry) throws a JumpError.
                // Anything else goes through IndirectJump and TailJump and then reaches the return
                // path.
                Scheduler.Cycles += CPUTiming.JumpCycles(addr_014, (addr_014 & 1u) != 0);
                if ((addr_014 & ~1u) == entryLrThumb) goto _label_02006e2e;
                if ((addr_014 & ~1u) == 33582544u) goto _ret_0x02006E0C;
                if ((addr_014 & ~1u) == 33582546u) goto _ret_0x02006E1A;
                if ((addr_014 & ~1u) >= 33582478u && (addr_014 & ~1u) < 33582552u) { throw Recomp.JumpError("FUN_02006D8C", 33582550u, addr_014); }
                uint lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, addr_014);
                Recomp.TailJump(ctx, lr_14, entryLrThumb);
            _label_02006e2e:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (addr_014 & 1u) << 5, 0xFF);
                break;
            }
        }

        /// <summary>
        /// Sets R1 = 8 and R2 = 1 and jumps to 33580569 with R0 untouched, so the target runs as a
        /// tail call returning to this method's caller. 33580569 is 33580568, the address charged
        /// before each FUN_02006618 call in this file, with the low bit set.
        /// </summary>
        public static void FUN_02006DD8(RecompContext ctx) {
            // Entry: 0x02006DD8
            Recomp.NoteEntry(33582552);
            uint entryLrThumb = ctx.R14 & ~1u; // saved so we can detect return to caller
            Scheduler.Cycles += CPUTiming.FetchCycles(33582528u, 4, true);
            Recomp.NoteBlock(ctx, 33582552u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33582552u); }
            // Charges a word load for the literal that supplies the jump target.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33582560u);
            ctx.R3 = 33580569u;
            ctx.R1 = 8u;
            uint val_01 = 1u;
            ctx.N = (int)val_01 < 0;
            ctx.Z = val_01 == 0;
            ctx.R2 = val_01;
            uint fn_ptr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(fn_ptr, (fn_ptr & 1u) != 0);
            // A target equal to the caller's return address needs no dispatch. One inside this
            // method's own range, 33582554 to 33582563, throws a JumpError. Any other target runs
            // through IndirectJump, then TailJump with the saved LR.
            if ((fn_ptr & ~1u) != entryLrThumb) {
                if ((fn_ptr & ~1u) >= 33582554u && (fn_ptr & ~1u) < 33582564u) throw Recomp.JumpError("FUN_02006DD8", 33582558u, fn_ptr);
                uint r14 = ctx.R14;
                Recomp.IndirectJump(ctx, fn_ptr);
                Recomp.TailJump(ctx, r14, entryLrThumb);
            }
            // Here the Thumb bit comes from LR, not from the jump target.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Stores the base of a two-word local area at offset 16 of the object in R0 and puts the
        /// incoming R1 and R2 in that area. It then calls FUN_02006618 with the object, 34 and 1,
        /// and returns that call's R0 unchanged.
        /// </summary>
        public static void FUN_02006DE4(RecompContext ctx) {
            // Entry: 0x02006DE4
            Recomp.NoteEntry(33582564);
            uint entryLrThumb = ctx.R14 & ~1u; // saved so we can detect return to caller
            // Only one call can be resumed, so a matching pending resume skips the whole body and
            // goes straight to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33582584u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33582560u, 10, true);
                Recomp.NoteBlock(ctx, 33582564u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33582564u); }
                // Pushes R3 and LR, then reserves 8 bytes; the epilogue releases the 8 bytes
                // before popping both words.
                uint sp_07BDE478 = ctx.R13;
                uint addr_07BDE470 = sp_07BDE478 - 8u;
                Memory.Write32(addr_07BDE470, ctx.R3);
                Memory.Write32(addr_07BDE470 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_07BDE470, 2, true);
                ctx.R13 = sp_07BDE478 - 8u;
                ctx.R13 = ctx.R13 - 8u;
                // Object offset 16 points at a block holding R1 at offset 0 and R2 at offset 4
                // while FUN_02006618 runs.
                ctx.R3 = ctx.R13;
                Memory.Write32(ctx.R0 + 16, ctx.R3);
                Memory.Write32(ctx.R13, ctx.R1);
                Memory.Write32(ctx.R13 + 4, ctx.R2);
                ctx.R1 = 34u;
                uint val_01 = 1u;
                ctx.N = (int)val_01 < 0;
                ctx.Z = val_01 == 0;
                ctx.R2 = val_01;
                Scheduler.Cycles += CPUTiming.JumpCycles(33580568u, true);
                ctx.R14 = 33582585u;
                Recomp.PushActiveCall(33582584u);
                Funcs.FUN_02006618(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33582584u)) return;
            }
            // R0 is not touched from here on, so the FUN_02006618 result is this method's result.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33582560u, 2, true);
            ctx.R13 = ctx.R13 + 8u;
            uint addr_07BDE47C = ctx.R13;
            uint addr_04 = addr_07BDE47C;
            ctx.R3 = Memory.Read32(addr_04);
            uint addr_014 = Memory.Read32(addr_04 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_04, 2, false);
            ctx.R13 = addr_07BDE47C + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr_014, (addr_014 & 1u) != 0);
            // There is no internal label here: a return address other than the caller's either
            // throws a JumpError (33582566 to 33582587) or is dispatched indirectly.
            if ((addr_014 & ~1u) == entryLrThumb) goto _label_02006e4a;
            if ((addr_014 & ~1u) >= 33582566u && (addr_014 & ~1u) < 33582588u) { throw Recomp.JumpError("FUN_02006DE4", 33582586u, addr_014); }
            uint lr_14 = ctx.R14;
            Recomp.IndirectJump(ctx, addr_014);
            Recomp.TailJump(ctx, lr_14, entryLrThumb);
        _label_02006e4a:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (addr_014 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Passes the object in R0 and a pointer to a zeroed result word at sp+4 in R1 to
        /// FUN_02007DB4, and returns that word at once if the call gives nonzero. Otherwise it
        /// points object offset 16 at the local area's base, zeroes the base word and calls
        /// FUN_02006618 with the object, 15 and 1. A nonzero result copies the base word into sp+4.
        /// The return value is always the word at sp+4.
        /// </summary>
        public static void FUN_02006DFC(RecompContext ctx) {
            // Entry: 0x02006DFC
            Recomp.NoteEntry(33582588);
            uint entryLrThumb = ctx.R14 & ~1u; // saved so we can detect return to caller
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33582604u)) goto _ret_0x02006E2C;
                if (Recomp.TakePendingResume(33582624u)) goto _ret_0x02006E44;
                if (Recomp.TakePendingResume(33582632u)) goto _ret_0x02006E4C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33582560u, 2, true) + CPUTiming.FetchCycles(33582592u, 6, true);
            Recomp.NoteBlock(ctx, 33582588u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33582588u); }
            // Pushes R3, R4, R5 and LR (16 bytes) and reserves 8 more; sp+4 is the result word and
            // the base word is handed out through the object.
            uint sp_07BDE480 = ctx.R13;
            uint addr_07BDE478 = sp_07BDE480 - 16u;
            Memory.Write32(addr_07BDE478, ctx.R3);
            Memory.Write32(addr_07BDE478 + 4, ctx.R4);
            Memory.Write32(addr_07BDE478 + 8, ctx.R5);
            Memory.Write32(addr_07BDE478 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_07BDE478, 4, true);
            ctx.R13 = sp_07BDE480 - 16u;
            ctx.R13 = ctx.R13 - 8u;
            ctx.R4 = 0u;
            ctx.R1 = ctx.R13 + 4u;
            // R5 keeps the object across both calls; the add of zero sets N and Z from it and
            // clears C and V.
            uint val_07BDE470 = ctx.R0;
            uint val_0b = 0u;
            uint r_07BDE470 = val_07BDE470 + val_0b;
            ctx.N = (int)r_07BDE470 < 0;
            ctx.Z = r_07BDE470 == 0;
            ctx.C = r_07BDE470 < val_07BDE470;
            ctx.V = (int)((val_07BDE470 ^ r_07BDE470) & (val_0b ^ r_07BDE470)) < 0;
            ctx.R5 = r_07BDE470;
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33586612u, true);
            ctx.R14 = 33582605u;
            Recomp.PushActiveCall(33582604u);
            Funcs.FUN_02007DB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33582604u)) return;
        _ret_0x02006E2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33582592u, 2, true);
            // A compare with zero: Z is set only for a zero result, and C is always set since any
            // unsigned value is at least 0.
            uint reg_r0_0 = ctx.R0;
            uint val_0b_0 = 0u;
            uint r_07BDE474 = reg_r0_0 - val_0b_0;
            ctx.N = (int)r_07BDE474 < 0;
            ctx.Z = r_07BDE474 == 0;
            ctx.C = reg_r0_0 >= val_0b_0;
            ctx.V = (int)((reg_r0_0 ^ val_0b_0) & (reg_r0_0 ^ r_07BDE474)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33582632u, true);
                goto _ret_0x02006E4C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33582592u, 8, true);
            // Object offset 16 gets the area's base before the base word is zeroed; both happen
            // before the call, so FUN_02006618 sees a zero there.
            ctx.R0 = ctx.R13;
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            uint val_07BDE478 = ctx.R5;
            uint val_0b_1 = 0u;
            uint r_07BDE478 = val_07BDE478 + val_0b_1;
            ctx.C = r_07BDE478 < val_07BDE478;
            ctx.V = (int)((val_07BDE478 ^ r_07BDE478) & (val_0b_1 ^ r_07BDE478)) < 0;
            ctx.R0 = r_07BDE478;
            ctx.R1 = 15u;
            uint val_01 = 1u;
            ctx.N = (int)val_01 < 0;
            ctx.Z = val_01 == 0;
            ctx.R2 = val_01;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33580568u, true);
            ctx.R14 = 33582625u;
            Recomp.PushActiveCall(33582624u);
            Funcs.FUN_02006618(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33582624u)) return;
        _ret_0x02006E44:
            Scheduler.Cycles += CPUTiming.FetchCycles(33582624u, 2, true);
            uint reg_r0_2 = ctx.R0;
            uint val_0b_3 = 0u;
            uint r_07BDE480 = reg_r0_2 - val_0b_3;
            ctx.N = (int)r_07BDE480 < 0;
            ctx.Z = r_07BDE480 == 0;
            ctx.C = reg_r0_2 >= val_0b_3;
            ctx.V = (int)((reg_r0_2 ^ val_0b_3) & (reg_r0_2 ^ r_07BDE480)) < 0;
            // Zero from FUN_02006618 leaves the result word as it was; nonzero replaces it with
            // the base word.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33582632u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33582624u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
            }
        _ret_0x02006E4C:
            while (true) {
                // Epilogue: loads the result word into R0, drops the 8-byte area, and reloads
                // R3-R5 and the return address from the 16 pushed bytes.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33582624u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R13 = ctx.R13 + 8u;
                uint addr_07BDE484 = ctx.R13;
                uint addr_04 = addr_07BDE484;
                ctx.R3 = Memory.Read32(addr_04);
                ctx.R4 = Memory.Read32(addr_04 + 4);
                ctx.R5 = Memory.Read32(addr_04 + 8);
                uint addr_0c = Memory.Read32(addr_04 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_04, 4, false);
                ctx.R13 = addr_07BDE484 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr_0c, (addr_0c & 1u) != 0);
                // A return address equal to 33582632 reruns this epilogue on the next frame. Other
                // addresses from 33582590 to 33582637 throw a JumpError naming this method.
                if ((addr_0c & ~1u) == entryLrThumb) goto _label_02006e50;
                if ((addr_0c & ~1u) == 33582632u) goto _ret_0x02006E4C;
                if ((addr_0c & ~1u) >= 33582590u && (addr_0c & ~1u) < 33582638u) { throw Recomp.JumpError("FUN_02006DFC", 33582636u, addr_0c); }
                uint lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, addr_0c);
                Recomp.TailJump(ctx, lr_14, entryLrThumb);
            _label_02006e50:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (addr_0c & 1u) << 5, 0xFF);
                break;
            }
        }

        /// <summary>
        /// Same steps as FUN_02006DFC, but the first call goes to FUN_02007DDC and FUN_02006618
        /// gets 16 in R1 instead of 15.
        /// </summary>
        public static void FUN_02006E30(RecompContext ctx) {
            // Entry: 0x02006E30
            Recomp.NoteEntry(33582640);
            uint entryLrThumb = ctx.R14 & ~1u; // saved so we can detect return to caller
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33582656u)) goto _ret_0x02006E58;
                if (Recomp.TakePendingResume(33582676u)) goto _ret_0x02006E70;
                if (Recomp.TakePendingResume(33582684u)) goto _ret_0x02006E78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33582624u, 8, true);
            Recomp.NoteBlock(ctx, 33582640u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33582640u); }
            uint sp_07BDE480 = ctx.R13;
            uint addr_07BDE478 = sp_07BDE480 - 16u;
            Memory.Write32(addr_07BDE478, ctx.R3);
            Memory.Write32(addr_07BDE478 + 4, ctx.R4);
            Memory.Write32(addr_07BDE478 + 8, ctx.R5);
            Memory.Write32(addr_07BDE478 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_07BDE478, 4, true);
            ctx.R13 = sp_07BDE480 - 16u;
            ctx.R13 = ctx.R13 - 8u;
            ctx.R4 = 0u;
            // R1 points at the result word at sp+4, which is zeroed before FUN_02007DDC runs.
            ctx.R1 = ctx.R13 + 4u;
            uint val_07BDE470 = ctx.R0;
            uint val_0b = 0u;
            uint r_07BDE470 = val_07BDE470 + val_0b;
            ctx.N = (int)r_07BDE470 < 0;
            ctx.Z = r_07BDE470 == 0;
            ctx.C = r_07BDE470 < val_07BDE470;
            ctx.V = (int)((val_07BDE470 ^ r_07BDE470) & (val_0b ^ r_07BDE470)) < 0;
            ctx.R5 = r_07BDE470;
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33586652u, true);
            ctx.R14 = 33582657u;
            Recomp.PushActiveCall(33582656u);
            Funcs.FUN_02007DDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33582656u)) return;
        _ret_0x02006E58:
            Scheduler.Cycles += CPUTiming.FetchCycles(33582656u, 2, true);
            uint reg_r0_0 = ctx.R0;
            uint val_0b_0 = 0u;
            uint r_07BDE474 = reg_r0_0 - val_0b_0;
            ctx.N = (int)r_07BDE474 < 0;
            ctx.Z = r_07BDE474 == 0;
            ctx.C = reg_r0_0 >= val_0b_0;
            ctx.V = (int)((reg_r0_0 ^ val_0b_0) & (reg_r0_0 ^ r_07BDE474)) < 0;
            // A nonzero result from FUN_02007DDC returns the result word without calling
            // FUN_02006618.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33582684u, true);
                goto _ret_0x02006E78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33582656u, 8, true);
            ctx.R0 = ctx.R13;
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            uint val_07BDE478 = ctx.R5;
            uint val_0b_1 = 0u;
            uint r_07BDE478 = val_07BDE478 + val_0b_1;
            ctx.C = r_07BDE478 < val_07BDE478;
            ctx.V = (int)((val_07BDE478 ^ r_07BDE478) & (val_0b_1 ^ r_07BDE478)) < 0;
            ctx.R0 = r_07BDE478;
            ctx.R1 = 16u;
            uint val_01 = 1u;
            ctx.N = (int)val_01 < 0;
            ctx.Z = val_01 == 0;
            ctx.R2 = val_01;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33580568u, true);
            ctx.R14 = 33582677u;
            Recomp.PushActiveCall(33582676u);
            Funcs.FUN_02006618(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33582676u)) return;
        _ret_0x02006E70:
            Scheduler.Cycles += CPUTiming.FetchCycles(33582656u, 2, true);
            uint reg_r0_2 = ctx.R0;
            uint val_0b_3 = 0u;
            uint r_07BDE480 = reg_r0_2 - val_0b_3;
            ctx.N = (int)r_07BDE480 < 0;
            ctx.Z = r_07BDE480 == 0;
            ctx.C = reg_r0_2 >= val_0b_3;
            ctx.V = (int)((reg_r0_2 ^ val_0b_3) & (reg_r0_2 ^ r_07BDE480)) < 0;
            // Only a nonzero FUN_02006618 result copies the base word into the result word.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33582684u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33582656u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
            }
        _ret_0x02006E78:
            while (true) {
                // Epilogue as in FUN_02006DFC; the fetch charge spans two blocks because the code
                // crosses into the next fetch line.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33582656u, 2, true) + CPUTiming.FetchCycles(33582688u, 1, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R13 = ctx.R13 + 8u;
                uint addr_07BDE484 = ctx.R13;
                uint addr_04 = addr_07BDE484;
                ctx.R3 = Memory.Read32(addr_04);
                ctx.R4 = Memory.Read32(addr_04 + 4);
                ctx.R5 = Memory.Read32(addr_04 + 8);
                uint addr_0c = Memory.Read32(addr_04 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_04, 4, false);
                ctx.R13 = addr_07BDE484 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr_0c, (addr_0c & 1u) != 0);
                // Only the caller's address, the loop label 33582684, a JumpError for 33582642 to
                // 33582689, or an indirect dispatch can follow.
                if ((addr_0c & ~1u) == entryLrThumb) goto _label_02006e84;
                if ((addr_0c & ~1u) == 33582684u) goto _ret_0x02006E78;
                if ((addr_0c & ~1u) >= 33582642u && (addr_0c & ~1u) < 33582690u) { throw Recomp.JumpError("FUN_02006E30", 33582688u, addr_0c); }
                uint lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, addr_0c);
                Recomp.TailJump(ctx, lr_14, entryLrThumb);
            _label_02006e84:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (addr_0c & 1u) << 5, 0xFF);
                break;
            }
        }
    }
}
