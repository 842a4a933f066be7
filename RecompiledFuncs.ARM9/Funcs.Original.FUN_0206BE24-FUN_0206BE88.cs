/*
 * Runs four Thumb routines on the shared register context, reading and writing emulated memory and
 * charging each fetch, load and branch to Scheduler.Cycles so that pending events are serviced at
 * block starts. Arguments and results travel in ctx.R0–R3. Callee-saved registers and return
 * addresses are kept on the emulated stack at ctx.R13, and each routine ends by returning through
 * the address it was entered with, held in R14 or popped from the stack. FUN_0206BE54 drives the
 * set: it rewrites its object's first word, hands the pointers stored at +0xAC and +0xA8 to helper
 * routines (one of them FUN_0206BE88), and returns the object in R0. The two looping routines call
 * through tables read from memory, and every call is followed by a check that lets an unwind leave
 * and a later resume re-enter right after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Stores zero into the word whose address is held at offset 8 of the structure in R0. It
        /// leaves R1 holding that address and R2 zero, with Z set and N clear from the move.
        /// </summary>
        public static void FUN_0206BE24(RecompContext ctx) { // Thumb function
            Recomp.NoteEntry((uint)0x0206BE24);
            // The return address is captured at entry with the Thumb bit masked off, so the exit
            // can tell a plain return from a redirected one.
            uint tcmRet_1 = ctx.R14 & ~(uint)1;
            // Charges the fetch of this block and records it, then services scheduler events once
            // the cycle count reaches the next event.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE20, 4, true);
            Recomp.NoteBlock(ctx, (uint)0x0206BE24);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x0206BE24);
            ctx.R1 = Word(ctx.R0 + (uint)0x0000_0008);
            {
                var value = (uint)((uint)0x00000000);
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            Memory.Write32(ctx.R1, (uint)ctx.R2);
            {
                var tcmTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tcmTarget, (tcmTarget & 1) != 0);
                // A return target that differs from the entry R14 is not a normal return. A target
                // inside this function's own body throws; anything else is dispatched through
                // IndirectJump and then TailJump, which is handed the entry return address.
                if ((tcmTarget & ~(uint)1) != tcmRet_1) {
                    if ((tcmTarget & ~(uint)1) >= 0x0206BE26 && (tcmTarget & ~(uint)1) < 0x0206BE2C) {
                        throw Recomp.JumpError("FUN_0206BE24", (uint)0x0206BE2A, tcmTarget);
                    }
                    var tcmRetSave_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, tcmTarget);
                    Recomp.TailJump(ctx, tcmRetSave_1, tcmRet_1);
                }
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, following ARM
            // interworking, where an odd target selects Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x0020) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls one table entry for each element of an array starting at the R0 passed in, then
        /// passes that starting pointer to FUN_02026CE8. The stride and count come from memory that
        /// R0 points at after FUN_02026E04 returns.
        /// </summary>
        public static void FUN_0206BE2C(RecompContext ctx) { // Thumb function
            Recomp.NoteEntry((uint)0x0206BE2C);
            uint tcmRet_1 = ctx.R14 & ~(uint)1;
            // Resume entry points: when a resume is pending, each address just after a call is
            // offered in turn, and a match re-enters the body there instead of starting over.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume((uint)0x0206BE34)) goto Label_0206be34;
                if (Recomp.TakePendingResume((uint)0x0206BE3C)) goto Label_0206be3c;
                if (Recomp.TakePendingResume((uint)0x0206BE44)) goto Label_0206be44;
                if (Recomp.TakePendingResume((uint)0x0206BE48)) goto Label_0206be48;
                if (Recomp.TakePendingResume((uint)0x0206BE52)) goto Label_0206be52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE20, 4, true);
            Recomp.NoteBlock(ctx, (uint)0x0206BE2C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x0206BE2C);
            {
                // Pushes R3–R7 and LR as six words (0x18 bytes) below SP, with the lowest register
                // at the lowest address, then lowers SP. The pop at the end reads them back in the
                // same order.
                var tcmSp_1 = ctx.R13;
                Memory.Write32(tcmSp_1 - 0x18, (uint)ctx.R3);
                Memory.Write32(tcmSp_1 - 0x14, (uint)ctx.R4);
                Memory.Write32(tcmSp_1 - 0x10, (uint)ctx.R5);
                Memory.Write32(tcmSp_1 - 0x0C, (uint)ctx.R6);
                Memory.Write32(tcmSp_1 - 8, (uint)ctx.R7);
                Memory.Write32(tcmSp_1 - 4, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tcmSp_1 - 0x18, 6, true);
                ctx.R13 = tcmSp_1 - 0x18;
            }
            {
                // Copies R0 into R7 with flags. Adding zero sets N and Z from the value and always
                // clears C and V, because the sum equals the operand.
                var off = ctx.R0;
                var imm = (uint)((uint)0x0);
                var value = unchecked((uint)(off + imm));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = value < off;
                ctx.V = (int)((off ^ value) & (imm ^ value)) < 0;
                ctx.R7 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            // The return address is the instruction after the call with bit 0 set for Thumb.
            // PushActiveCall takes the even address, which is also the resume point checked below.
            ctx.R14 = (uint)0x0206BE35;
            Recomp.PushActiveCall((uint)0x0206BE34);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this address cannot take the resume, the function
            // exits at once, leaving its stack frame and saved registers in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x0206BE34)) return;
            Label_0206be34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE20, 4, true);
            // R4 walks the elements from the R0 passed in, which is kept in R7. The stride is the
            // word at R0 and the count is the word at R0+4, where R0 is whatever FUN_02026E04 left
            // in it.
            ctx.R4 = (uint)ctx.R7;
            ctx.R6 = Word(ctx.R0);
            ctx.R5 = Word(ctx.R0 + (uint)0x0000_0004);
            // Jumps to the count test first, so a count of zero makes no calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BE48, true);
            goto Label_0206be48;
            Label_0206be3c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE20, 2, true) + CPUTiming.FetchCycles(0x0206BE40, 2, true);
            Recomp.NoteBlock(ctx, (uint)0x0206BE3C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x0206BE3C);
            {
                // R0 is the current element. Its first word is taken as a table pointer and that
                // table's first word as the function to call, so each element must begin with a
                // valid table.
                var off = ctx.R4;
                var imm = (uint)((uint)0x0);
                var value = unchecked((uint)(off + imm));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = value < off;
                ctx.V = (int)((off ^ value) & (imm ^ value)) < 0;
                ctx.R0 = value;
            }
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            {
                var tcmTarget = ctx.R1;
                ctx.R14 = (uint)0x0206BE45;
                Scheduler.Cycles += CPUTiming.JumpCycles(tcmTarget, (tcmTarget & 1) != 0);
                ctx.R14 = (uint)0x0206BE45;
                // The target is resolved at run time by LookupFunc. R4–R7 must come back unchanged
                // for the loop to continue correctly.
                Recomp.LookupFunc(tcmTarget).Invoke(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x0206BE44)) return;
            Label_0206be44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE40, 2, true);
            // Advances to the next element and counts down. Example: base B, stride 0x10 and count
            // 3 call the entries of B, B+0x10 and B+0x20, after which R5 reaches 0.
            ctx.R4 = unchecked((uint)(ctx.R4 + ctx.R6));
            ctx.R5 = unchecked((uint)(ctx.R5 - 0x1));
            Label_0206be48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE40, 2, true);
            {
                // Only Z is updated here, so the loop stops when the count reaches exactly zero.
                var value = ctx.R5;
                ctx.Z = value == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BE3C, true);
                goto Label_0206be3c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE40, 3, true);
            {
                // After the loop, the starting pointer kept in R7 is passed as R0 to FUN_02026CE8.
                var off = ctx.R7;
                var imm = (uint)((uint)0x0);
                var value = unchecked((uint)(off + imm));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = value < off;
                ctx.V = (int)((off ^ value) & (imm ^ value)) < 0;
                ctx.R0 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = (uint)0x0206BE53;
            Recomp.PushActiveCall((uint)0x0206BE52);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x0206BE52)) return;
            Label_0206be52:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206BE40, 1, true);
            uint tcmJump_20;
            {
                // Pops R3–R7 and the return address. The popped address, not LR, decides where
                // execution goes next.
                var tcmSp_20 = ctx.R13;
                ctx.R3 = Memory.Read32(tcmSp_20);
                ctx.R4 = Memory.Read32(tcmSp_20 + 0x4);
                ctx.R5 = Memory.Read32(tcmSp_20 + 0x8);
                ctx.R6 = Memory.Read32(tcmSp_20 + 0xC);
                ctx.R7 = Memory.Read32(tcmSp_20 + 0x10);
                tcmJump_20 = Memory.Read32(tcmSp_20 + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tcmSp_20, 6, false);
                ctx.R13 = tcmSp_20 + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(tcmJump_20, (tcmJump_20 & 1) != 0);
                // A popped address equal to the entry return is a normal return, and one that
                // names a label in this function continues there. Any other address inside the
                // body throws a jump error, and an outside address is run through IndirectJump
                // followed by TailJump.
                if ((tcmJump_20 & ~(uint)1) != tcmRet_1) {
                    switch (tcmJump_20 & ~(uint)1) {
                        case 0x0206BE3C: goto Label_0206be3c;
                        case 0x0206BE44: goto Label_0206be44;
                        case 0x0206BE48: goto Label_0206be48;
                    }
                    if ((tcmJump_20 & ~(uint)1) >= 0x0206BE2E && (tcmJump_20 & ~(uint)1) < 0x0206BE54) {
                        throw Recomp.JumpError("FUN_0206BE2C", (uint)0x0206BE52, tcmJump_20);
                    }
                    var tcmRetSave_20 = ctx.R14;
                    Recomp.IndirectJump(ctx, tcmJump_20);
                    Recomp.TailJump(ctx, tcmRetSave_20, tcmRet_1);
                }
            }
            // Bit 0 of the popped address selects Thumb or ARM state through the CPSR T bit.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x0020) | ((tcmJump_20 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Stores the constant 0x02100EBC into the first word of the object in R0. It then passes
        /// the words at +0xAC and +0xA8 to FUN_0206BED0, FUN_0206BE88 and FUN_02026CE8, passes the
        /// object itself to FUN_0202B05C, and returns the object in R0.
        /// </summary>
        public static void FUN_0206BE54(RecompContext ctx) { // Thumb function
            Recomp.NoteEntry((uint)0x0206BE54);
            uint tcmRet_1 = ctx.R14 & ~(uint)1;
            // Each listed address is the instruction after one of the four calls, so a pending
            // resume continues the call sequence from that point.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume((uint)0x0206BE66)) goto Label_0206be66;
                if (Recomp.TakePendingResume((uint)0x0206BE70)) goto Label_0206be70;
                if (Recomp.TakePendingResume((uint)0x0206BE7A)) goto Label_0206be7a;
                if (Recomp.TakePendingResume((uint)0x0206BE80)) goto Label_0206be80;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE40, 6, true) + CPUTiming.FetchCycles(0x0206BE60, 3, true);
            Recomp.NoteBlock(ctx, (uint)0x0206BE54);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x0206BE54);
            {
                // Saves only R4 and LR. R4 holds the object across all four calls, so every callee
                // must preserve it.
                var tcmSp_1 = ctx.R13;
                Memory.Write32(tcmSp_1 - 0x8, (uint)ctx.R4);
                Memory.Write32(tcmSp_1 - 4, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tcmSp_1 - 0x8, 2, true);
                ctx.R13 = tcmSp_1 - 0x8;
            }
            ctx.R4 = (uint)ctx.R0;
            // Charges the literal-pool word load that supplies the constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206BE84);
            ctx.R0 = (uint)0x02100EBC;
            // Overwrites the object's first word before any helper runs.
            Memory.Write32(ctx.R4, (uint)ctx.R0);
            ctx.R0 = (uint)ctx.R4;
            {
                var off = ctx.R0;
                var imm = (uint)0xAC;
                var value = unchecked((uint)(off + imm));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = value < off;
                ctx.V = (int)((off ^ value) & (imm ^ value)) < 0;
                ctx.R0 = value;
            }
            // R0 becomes the word at object+0xAC, the argument to FUN_0206BED0.
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BED0, true);
            ctx.R14 = (uint)0x0206BE67;
            Recomp.PushActiveCall((uint)0x0206BE66);
            Funcs.FUN_0206BED0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x0206BE66)) return;
            Label_0206be66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE60, 5, true);
            // The field at +0xA8 is loaded from memory again before each of the next two calls
            // because a call can change R0. FUN_0206BE88 and FUN_02026CE8 therefore receive the
            // same pointer unless a callee rewrites that field.
            ctx.R0 = (uint)ctx.R4;
            {
                var off = ctx.R0;
                var imm = (uint)0xA8;
                var value = unchecked((uint)(off + imm));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = value < off;
                ctx.V = (int)((off ^ value) & (imm ^ value)) < 0;
                ctx.R0 = value;
            }
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BE88, true);
            ctx.R14 = (uint)0x0206BE71;
            Recomp.PushActiveCall((uint)0x0206BE70);
            Funcs.FUN_0206BE88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x0206BE70)) return;
            Label_0206be70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE60, 5, true);
            ctx.R0 = (uint)ctx.R4;
            {
                var off = ctx.R0;
                var imm = (uint)0xA8;
                var value = unchecked((uint)(off + imm));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = value < off;
                ctx.V = (int)((off ^ value) & (imm ^ value)) < 0;
                ctx.R0 = value;
            }
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = (uint)0x0206BE7B;
            Recomp.PushActiveCall((uint)0x0206BE7A);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x0206BE7A)) return;
            Label_0206be7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE60, 3, true);
            {
                var off = ctx.R4;
                var imm = (uint)((uint)0x0);
                var value = unchecked((uint)(off + imm));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = value < off;
                ctx.V = (int)((off ^ value) & (imm ^ value)) < 0;
                ctx.R0 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
            ctx.R14 = (uint)0x0206BE81;
            Recomp.PushActiveCall((uint)0x0206BE80);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x0206BE80)) return;
            Label_0206be80:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206BE80, 2, true);
            {
                // R0 is set back to the object, so the caller gets its argument back whatever
                // FUN_0202B05C returned.
                var off = ctx.R4;
                var imm = (uint)((uint)0x0);
                var value = unchecked((uint)(off + imm));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = value < off;
                ctx.V = (int)((off ^ value) & (imm ^ value)) < 0;
                ctx.R0 = value;
            }
            uint tcmJump_20;
            {
                // Pops R4 and the return address. The 0x0206BE56–0x0206BE88 range check treats any
                // other target inside this function's body as an error.
                var tcmSp_20 = ctx.R13;
                ctx.R4 = Memory.Read32(tcmSp_20);
                tcmJump_20 = Memory.Read32(tcmSp_20 + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tcmSp_20, 2, false);
                ctx.R13 = tcmSp_20 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tcmJump_20, (tcmJump_20 & 1) != 0);
                if ((tcmJump_20 & ~(uint)1) != tcmRet_1) {
                    if ((tcmJump_20 & ~(uint)1) >= 0x0206BE56 && (tcmJump_20 & ~(uint)1) < 0x0206BE88) {
                        throw Recomp.JumpError("FUN_0206BE54", (uint)0x0206BE82, tcmJump_20);
                    }
                    var tcmRetSave_20 = ctx.R14;
                    Recomp.IndirectJump(ctx, tcmJump_20);
                    Recomp.TailJump(ctx, tcmRetSave_20, tcmRet_1);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x0020) | ((tcmJump_20 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Visits a table that follows a header. The halfword at +0 counts 0x84-byte records placed
        /// from +8, and the halfword at +2 counts groups of six 16-byte entries that follow those
        /// records. For each entry with a nonzero halfword at +4 and a nonzero word at +0, it calls
        /// the function at offset 0xC of that object's table with R0 set to the object.
        /// </summary>
        public static void FUN_0206BE88(RecompContext ctx) { // Thumb function
            Recomp.NoteEntry((uint)0x0206BE88);
            uint tcmRet_1 = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume((uint)0x0206BE9C)) goto Label_0206be9c;
                if (Recomp.TakePendingResume((uint)0x0206BEA4)) goto Label_0206bea4;
                if (Recomp.TakePendingResume((uint)0x0206BEBA)) goto Label_0206beba;
                if (Recomp.TakePendingResume((uint)0x0206BEC6)) goto Label_0206bec6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE80, 10, true);
            Recomp.NoteBlock(ctx, (uint)0x0206BE88);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x0206BE88);
            {
                var tcmSp_1 = ctx.R13;
                Memory.Write32(tcmSp_1 - 0x18, (uint)ctx.R3);
                Memory.Write32(tcmSp_1 - 0x14, (uint)ctx.R4);
                Memory.Write32(tcmSp_1 - 0x10, (uint)ctx.R5);
                Memory.Write32(tcmSp_1 - 0x0C, (uint)ctx.R6);
                Memory.Write32(tcmSp_1 - 8, (uint)ctx.R7);
                Memory.Write32(tcmSp_1 - 4, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tcmSp_1 - 0x18, 6, true);
                ctx.R13 = tcmSp_1 - 0x18;
            }
            // The header pointer is kept in the stack slot of the saved R3, so the pop at the end
            // returns it in R3 instead of R3's entry value. The loop reloads it from there because
            // R0 is reused.
            Memory.Write32(ctx.R13, (uint)ctx.R0);
            ctx.R1 = Word(ctx.R13);
            ctx.R0 = unchecked((uint)(ctx.R0 + (uint)0x8));
            // Example: a first count of 3 gives R1 = 3 × 0x84 = 0x18C, so R7 = header+8+0x18C =
            // header+0x194, the start of the groups.
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = (uint)((uint)0x84);
            // R4 is the group index, kept within 16 bits.
            ctx.R4 = (uint)((uint)0x0);
            {
                var a = ctx.R2;
                var b = ctx.R1;
                var result = unchecked((uint)(a * b));
                ctx.R1 = result;
            }
            ctx.R7 = unchecked((uint)(ctx.R0 + ctx.R1));
            // Tests the group count before the first pass, so a count of zero visits nothing.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BEC6, true);
            goto Label_0206bec6;
            Label_0206be9c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BE80, 2, true) + CPUTiming.FetchCycles(0x0206BEA0, 2, true);
            Recomp.NoteBlock(ctx, (uint)0x0206BE9C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x0206BE9C);
            // R6 is the start of group R4; each group is 0x60 bytes, or six entries of 16.
            // Example: group 2 starts at R7+0xC0.
            ctx.R0 = (uint)((uint)0x60);
            {
                var a = ctx.R4;
                var b = ctx.R0;
                var result = unchecked((uint)(a * b));
                ctx.R0 = result;
            }
            ctx.R6 = unchecked((uint)(ctx.R7 + ctx.R0));
            // R5 indexes the six entries in the group.
            ctx.R5 = (uint)((uint)0x0);
            Label_0206bea4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BEA0, 5, true);
            Recomp.NoteBlock(ctx, (uint)0x0206BEA4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)0x0206BEA4);
            // R1 points at entry R5, which is R6 + R5*16. For instance, entry 3 of group 2 is at
            // R7+0xC0+0x30 = R7+0xF0.
            ctx.R0 = unchecked((uint)(ctx.R5 << 4));
            ctx.R1 = unchecked((uint)(ctx.R6 + ctx.R0));
            ctx.R0 = Loads.Halfword(ctx.R1 + (uint)0x4);
            {
                var value = ctx.R0;
                ctx.Z = value == 0;
            }
            // A zero halfword at entry+4 skips the entry without reading its pointer.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BEBA, true);
                goto Label_0206beba;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BEA0, 3, true);
            ctx.R0 = Word(ctx.R1);
            {
                var a = ctx.R0;
                var b = (uint)((uint)0x0);
                var value = unchecked((uint)(a - b));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ value)) < 0;
            }
            // A null object pointer also skips the entry.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BEBA, true);
                goto Label_0206beba;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BEA0, 3, true);
            // Loads the object's table pointer from its first word, then the function at
            // table+0xC, and calls it with R0 set to the object.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + (uint)0xC);
            {
                var tcmTarget = ctx.R1;
                ctx.R14 = (uint)0x0206BEBB;
                Scheduler.Cycles += CPUTiming.JumpCycles(tcmTarget, (tcmTarget & 1) != 0);
                ctx.R14 = (uint)0x0206BEBB;
                // The callee must preserve R4–R7 and leave the stack slot holding the header
                // intact, because both loops depend on them.
                Recomp.LookupFunc(tcmTarget).Invoke(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)0x0206BEBA)) return;
            Label_0206beba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BEA0, 3, true);
            // A signed test of R5 < 6 (N != V after R5 - 6), so entries 0 through 5 are visited.
            ctx.R5 = unchecked((uint)(ctx.R5 + 0x1));
            {
                var a = ctx.R5;
                var b = (uint)((uint)0x6);
                var value = unchecked((uint)(a - b));
                ctx.N = ((int)value) < 0;
                ctx.V = (int)((a ^ b) & (a ^ value)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BEA4, true);
                goto Label_0206bea4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BEC0, 3, true);
            // Increments the group index and truncates it to 16 bits with the shift pair. Because
            // the bound is itself a halfword, the index reaches it before it could wrap.
            ctx.R0 = unchecked((uint)(ctx.R4 + 0x1));
            ctx.R0 = unchecked((uint)(ctx.R0 << 16));
            ctx.R4 = ctx.R0 >> 16;
            Label_0206bec6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BEC0, 4, true);
            // Reloads the header from the stack and compares the index with the halfword at +2. C
            // clear after the subtraction means an unsigned R4 < count, so another group follows.
            ctx.R0 = Word(ctx.R13);
            ctx.R0 = Loads.Halfword(ctx.R0 + (uint)0x2);
            {
                var a = ctx.R4;
                var b = ctx.R0;
                var value = unchecked((uint)(a - b));
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ value)) < 0;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BE9C, true);
                goto Label_0206be9c;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206BEC0, 1, true);
            uint tcmJump_20;
            {
                var tcmSp_20 = ctx.R13;
                ctx.R3 = Memory.Read32(tcmSp_20);
                ctx.R4 = Memory.Read32(tcmSp_20 + 0x4);
                ctx.R5 = Memory.Read32(tcmSp_20 + 0x8);
                ctx.R6 = Memory.Read32(tcmSp_20 + 0xC);
                ctx.R7 = Memory.Read32(tcmSp_20 + 0x10);
                tcmJump_20 = Memory.Read32(tcmSp_20 + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tcmSp_20, 6, false);
                ctx.R13 = tcmSp_20 + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(tcmJump_20, (tcmJump_20 & 1) != 0);
                if ((tcmJump_20 & ~(uint)1) != tcmRet_1) {
                    // Popped addresses that match a label in this function continue there; any
                    // others inside 0x0206BE8A–0x0206BED0 throw.
                    switch (tcmJump_20 & ~(uint)1) {
                        case 0x0206BE9C: goto Label_0206be9c;
                        case 0x0206BEA4: goto Label_0206bea4;
                        case 0x0206BEBA: goto Label_0206beba;
                        case 0x0206BEC6: goto Label_0206bec6;
                    }
                    if ((tcmJump_20 & ~(uint)1) >= 0x0206BE8A && (tcmJump_20 & ~(uint)1) < 0x0206BED0) {
                        throw Recomp.JumpError("FUN_0206BE88", (uint)0x0206BECE, tcmJump_20);
                    }
                    var tcmRetSave_20 = ctx.R14;
                    Recomp.IndirectJump(ctx, tcmJump_20);
                    Recomp.TailJump(ctx, tcmRetSave_20, tcmRet_1);
                }
            }
            // Bit 0 of the popped address sets the CPSR T bit, choosing Thumb or ARM state for the
            // code returned to.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x0020) | ((tcmJump_20 & 1) << 5), 0xFF);
        }
    }
}
