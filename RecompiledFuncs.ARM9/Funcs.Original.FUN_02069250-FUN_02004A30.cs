/*
 * Emulates a run of guest ARM9 routines, each method standing for the routine at the address in
 * its name and working on the registers in the RecompContext, guest memory and the shared
 * Scheduler cycle counter. Each one charges fetch and jump cycles, lets pending events run once
 * the counter reaches Scheduler.NextEvent, saves registers on the guest stack, does its small job
 * and then returns through a guest return address checked against the caller's R14. Direct calls
 * to other guest routines are bracketed by PushActiveCall and PopActiveCall. A pending resume lets
 * a method skip straight to the code after a call site instead of repeating its prologue.
 * FUN_02004A24 reads a halfword from the address FUN_02004A30 places in R0, and FUN_02004A00 can
 * hand R0 to the subtract-by-four loop in FUN_020049F4.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Branches to a fixed entry point loaded into R3; its low bit is set, so the target is
        /// entered in Thumb state.
        /// </summary>
        public static void FUN_02069250(RecompContext ctx) {
            Recomp.NoteEntry(0x02069250);
            // pc_00 is the caller's return address with the Thumb bit cleared; each exit in this
            // file compares its jump target against it to tell a plain return from a jump
            // elsewhere.
            var pc_00 = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069240, 2, true);
            Recomp.NoteBlock(ctx, 0x02069250);
            // Gives scheduled events a chance to run before the block's work once the cycle
            // counter has reached the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069250);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069254);
            ctx.R3 = 0x0202C965;
            var addr_10 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr_10, (addr_10 & 1) != 0);
            // A target equal to the return address is a plain return; any other target must land
            // outside this routine's own bytes, or JumpError is thrown, before it is dispatched
            // through IndirectJump and then TailJump with the saved R14.
            if ((addr_10 & 0xFFFFFFFE) != pc_00) {
                if ((addr_10 & 0xFFFFFFFE) >= 0x02069252 && (addr_10 & 0xFFFFFFFE) <= 0x02069257) throw Recomp.JumpError("FUN_02069250", 0x02069252, addr_10);
                var lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, addr_10);
                Recomp.TailJump(ctx, lr_14, pc_00);
            }
            // Sets or clears CPSR bit 5, the Thumb state bit, from bit 0 of R14, keeping every
            // other bit as it was.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Calls FUN_0202C9C4 with R0 and R1 as passed, then stores the low two bits of the
        /// incoming R1 as a halfword at the incoming R0 plus 140, relying on R4 and R5 coming back
        /// unchanged from the call.
        /// </summary>
        public static void FUN_02069258(RecompContext ctx) {
            Recomp.NoteEntry(0x02069258);
            var pc_00 = ctx.R14 & 0xFFFFFFFE;
            // With a resume pending at 0x02069262, the prologue and call are skipped and execution
            // continues after the call with the registers already held in ctx.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069262)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069240, 4, true) + CPUTiming.FetchCycles(0x02069260, 1, true);
                Recomp.NoteBlock(ctx, 0x02069258);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069258);
                var r13_2C = ctx.R13;
                // Pushes R3, R4, R5 and LR as four words in a 16-byte frame below SP, lowest
                // register at the lowest address; the epilogue pops them in the same order.
                var addr_74 = r13_2C - 16;
                Memory.Write32(addr_74, ctx.R3);
                Memory.Write32(addr_74 + 4, ctx.R4);
                Memory.Write32(addr_74 + 8, ctx.R5);
                Memory.Write32(addr_74 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_74, 4, true);
                ctx.R13 = r13_2C - 16;
                // R5 keeps the incoming R0 and R4 the incoming R1 across the call.
                ctx.R5 = ctx.R0;
                var a_00 = ctx.R1;
                var b_00 = 0u;
                // Adding zero copies R1 with flags: N and Z follow the value, while C and V always
                // come out false because the sum equals the first operand.
                var result32_04 = a_00 + b_00;
                ctx.N = (int)result32_04 < 0;
                ctx.Z = result32_04 == 0;
                ctx.C = result32_04 < a_00;
                ctx.V = (int)((a_00 ^ result32_04) & (b_00 ^ result32_04)) < 0;
                ctx.R4 = result32_04;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C9C4, true);
                // Bit 0 of the return address is set, marking a Thumb-state return to 0x02069262.
                ctx.R14 = 0x02069263;
                Recomp.PushActiveCall(0x02069262);
                Funcs.FUN_0202C9C4(ctx);
                Recomp.PopActiveCall();
                // When an unwind is under way and cannot resume here, the method returns at once
                // without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069262)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069260, 5, true);
            ctx.R1 = 3;
            // Keeps only bits 0 and 1 of R4; an incoming R1 of 0x0E gives 2.
            ctx.R1 = ctx.R1 & ctx.R4;
            var a_14 = ctx.R5;
            var b_08 = 140u;
            var result32_1C = a_14 + b_08;
            ctx.N = (int)result32_1C < 0;
            ctx.Z = result32_1C == 0;
            ctx.C = result32_1C < a_14;
            ctx.V = (int)((a_14 ^ result32_1C) & (b_08 ^ result32_1C)) < 0;
            ctx.R5 = result32_1C;
            // Writes the low 16 bits of R1 at R0 + 140; with R0 = 0x02100000 the halfword lands at
            // 0x0210008C.
            Memory.Write16(ctx.R5, (ushort)ctx.R1);
            var r13_44 = ctx.R13;
            var r13_38 = r13_44;
            ctx.R3 = Memory.Read32(r13_38);
            ctx.R4 = Memory.Read32(r13_38 + 4);
            ctx.R5 = Memory.Read32(r13_38 + 8);
            // The saved LR is popped straight into the return target, so the method returns
            // through whatever word is in that stack slot.
            var pc_10 = Memory.Read32(r13_38 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_38, 4, false);
            ctx.R13 = r13_44 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_10, (pc_10 & 1) != 0);
            if ((pc_10 & 0xFFFFFFFE) != pc_00) {
                // A popped target that points back inside this routine's bytes cannot be resumed
                // here and raises JumpError.
                if ((pc_10 & 0xFFFFFFFE) >= 0x0206925A && (pc_10 & 0xFFFFFFFE) <= 0x0206926B) throw Recomp.JumpError("FUN_02069258", 0x0206926A, pc_10);
                var lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc_10);
                Recomp.TailJump(ctx, lr_14, pc_00);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((pc_10 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Calls through a function pointer: the first word at R0 gives a table address, and the
        /// word 24 bytes into that table is the routine called, with R0 to R2 passed unchanged and
        /// R3 pointing at the new stack frame.
        /// </summary>
        public static void FUN_0206926C(RecompContext ctx) {
            Recomp.NoteEntry(0x0206926C);
            var pc_00 = ctx.R14 & 0xFFFFFFFE;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069276)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069260, 5, true);
                Recomp.NoteBlock(ctx, 0x0206926C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206926C);
                var r13_2C = ctx.R13;
                var addr_74 = r13_2C - 16;
                Memory.Write32(addr_74, ctx.R2);
                Memory.Write32(addr_74 + 4, ctx.R3);
                Memory.Write32(addr_74 + 8, ctx.R4);
                Memory.Write32(addr_74 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_74, 4, true);
                ctx.R13 = r13_2C - 16;
                // Two dependent loads: R4 first gets the table address stored at R0, then the
                // entry at offset 24 of that table.
                ctx.R4 = Loads.Word(ctx.R0);
                // R3 points at the slot holding the saved R2; that slot is later popped back into
                // R2, so a word the callee stores there comes back in R2.
                ctx.R3 = ctx.R13;
                ctx.R4 = Loads.Word(ctx.R4 + 24);
                var addr_18 = ctx.R4;
                ctx.R14 = 0x02069277;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr_18, (addr_18 & 1) != 0);
                ctx.R14 = 0x02069277;
                // LookupFunc maps the guest address to the method that runs it; unlike the direct
                // calls in this file, this call is not wrapped in PushActiveCall and
                // PopActiveCall.
                Recomp.LookupFunc(addr_18)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069276)) return;
            }
            uint pc_0C;
            // The epilogue loops: a popped target equal to 0x02069276, the point just after the
            // call, pops another frame instead of jumping.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069260, 1, true);
                var r13_2C = ctx.R13;
                var r13_18 = r13_2C;
                ctx.R2 = Memory.Read32(r13_18);
                ctx.R3 = Memory.Read32(r13_18 + 4);
                ctx.R4 = Memory.Read32(r13_18 + 8);
                pc_0C = Memory.Read32(r13_18 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_18, 4, false);
                ctx.R13 = r13_2C + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_0C, (pc_0C & 1) != 0);
                if ((pc_0C & 0xFFFFFFFE) != pc_00) {
                    if ((pc_0C & 0xFFFFFFFE) == 0x02069276) continue;
                    if ((pc_0C & 0xFFFFFFFE) >= 0x0206926E && (pc_0C & 0xFFFFFFFE) <= 0x02069277) throw Recomp.JumpError("FUN_0206926C", 0x02069276, pc_0C);
                    var lr_14 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc_0C);
                    Recomp.TailJump(ctx, lr_14, pc_00);
                }
                break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((pc_0C & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Stores a 0-or-1 flag derived from R1 as a halfword at R0 + 138, then calls the routine
        /// whose address sits 56 bytes into the table pointed to by the first word at R0.
        /// </summary>
        public static void FUN_02069278(RecompContext ctx) {
            Recomp.NoteEntry(0x02069278);
            var pc_00 = ctx.R14 & 0xFFFFFFFE;
            // Two resume points exist, at the flag store and after the indirect call; each jumps
            // to its label and skips the prologue, so R2 is used as already held in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02069282)) goto cont_at_02069282;
                if (Recomp.TakePendingResume(0x0206928E)) goto cont_at_0206928E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069260, 4, true);
            Recomp.NoteBlock(ctx, 0x02069278);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069278);
            var r13_2C = ctx.R13;
            var addr_68 = r13_2C - 8;
            Memory.Write32(addr_68, ctx.R3);
            Memory.Write32(addr_68 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_68, 2, true);
            ctx.R13 = r13_2C - 8;
            // R2 becomes 1 for any nonzero R1 and 0 for zero: R1 = 7 gives 1, R1 = 0 gives 0.
            ctx.R2 = 1;
            var val_00 = ctx.R1;
            ctx.Z = val_00 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069282, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069280, 1, true);
                ctx.R2 = 0;
            }
            cont_at_02069282:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069280, 6, true);
            ctx.R1 = ctx.R0;
            var a_04 = ctx.R1;
            var b_04 = 138u;
            var result32_28 = a_04 + b_04;
            ctx.N = (int)result32_28 < 0;
            ctx.Z = result32_28 == 0;
            ctx.C = result32_28 < a_04;
            ctx.V = (int)((a_04 ^ result32_28) & (b_04 ^ result32_28)) < 0;
            ctx.R1 = result32_28;
            // Only the low 16 bits of R2 are written; with R0 = 0x02100000 the target is
            // 0x0210008A.
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            // R1 is reloaded from the first word at R0, now that its old value has served as the
            // store address.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 56);
            var addr_30 = ctx.R1;
            ctx.R14 = 0x0206928F;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr_30, (addr_30 & 1) != 0);
            ctx.R14 = 0x0206928F;
            Recomp.LookupFunc(addr_30)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206928E)) return;
            cont_at_0206928E:
            uint pc_08;
            // A popped target of 0x02069282 re-enters the flag store, 0x0206928E pops again, and
            // the caller's own return address ends the loop.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069280, 1, true);
                var r13_30 = ctx.R13;
                var r13_1C = r13_30;
                ctx.R3 = Memory.Read32(r13_1C);
                pc_08 = Memory.Read32(r13_1C + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1C, 2, false);
                ctx.R13 = r13_30 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_08, (pc_08 & 1) != 0);
                var addr_14C = pc_08 & 0xFFFFFFFE;
                if (addr_14C == pc_00) break;
                if (addr_14C == 0x02069282) goto cont_at_02069282;
                if (addr_14C == 0x0206928E) continue;
                if (addr_14C >= 0x0206927A && addr_14C <= 0x0206928F) throw Recomp.JumpError("FUN_02069278", 0x0206928E, pc_08);
                var lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc_08);
                Recomp.TailJump(ctx, lr_14, pc_00);
                break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((pc_08 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Subtracts 4 from R0 in ARM state until a subtraction borrows, so R0 ends at (R0 mod 4) -
        /// 4 as an unsigned value: R0 = 10 steps to 6, 2, then 0xFFFFFFFE, and R0 = 0 exits at once
        /// with 0xFFFFFFFC.
        /// </summary>
        public static void FUN_020049F4(RecompContext ctx) {
            Recomp.NoteEntry(0x020049F4);
            var pc_00 = ctx.R14 & 0xFFFFFFFE;
            // Cycle charging, NoteBlock and the event check sit inside the loop, so each pass is
            // accounted for and events can run between passes.
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020049E0, 2, false);
                Recomp.NoteBlock(ctx, 0x020049F4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020049F4);
                var val_00 = ctx.R0;
                var b_00 = 4u;
                var result32_04 = val_00 - b_00;
                ctx.N = (int)result32_04 < 0;
                ctx.Z = result32_04 == 0;
                // C is the ARM no-borrow flag, set while R0 was at least 4 before subtracting; the
                // loop stops on the first pass where it is clear.
                ctx.C = val_00 >= b_00;
                ctx.V = (int)((val_00 ^ b_00) & (val_00 ^ result32_04)) < 0;
                ctx.R0 = result32_04;
                if (!ctx.C) break;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020049F4, false);
            } while (true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020049E0, 1, false);
            // Returns through R14 directly; nothing was pushed, so there is no frame to restore.
            var lr_0C = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_0C, (lr_0C & 1) != 0);
            if ((lr_0C & 0xFFFFFFFE) != pc_00) {
                if ((lr_0C & 0xFFFFFFFE) >= 0x020049F6 && (lr_0C & 0xFFFFFFFE) <= 0x020049FF) throw Recomp.JumpError("FUN_020049F4", 0x020049FC, lr_0C);
                var lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, lr_0C);
                Recomp.TailJump(ctx, lr_14, pc_00);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Doubles R0; when the doubled value is above 16 it subtracts 16 and runs FUN_020049F4 on
        /// the rest, otherwise R0 is returned doubled. R0 = 20 becomes 40, then 24 before the call;
        /// R0 = 8 becomes 16 and is returned as 16.
        /// </summary>
        public static void FUN_02004A00(RecompContext ctx) {
            Recomp.NoteEntry(0x02004A00);
            var pc_00 = ctx.R14 & 0xFFFFFFFE;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02004A0E)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004A00, 4, true);
                Recomp.NoteBlock(ctx, 0x02004A00);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02004A00);
                var r13_2C = ctx.R13;
                var addr_68 = r13_2C - 8;
                Memory.Write32(addr_68, ctx.R3);
                Memory.Write32(addr_68 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_68, 2, true);
                ctx.R13 = r13_2C - 8;
                // The shift drops bit 31, so inputs of 0x80000000 and above lose their top bit
                // before the compare.
                ctx.R0 = ctx.R0 << 1;
                var a_00 = ctx.R0;
                var b_00 = 16u;
                // This compare only sets flags; R0 keeps the doubled value until the subtraction
                // below.
                var result32_28 = a_00 - b_00;
                ctx.N = (int)result32_28 < 0;
                ctx.Z = result32_28 == 0;
                ctx.C = a_00 >= b_00;
                ctx.V = (int)((a_00 ^ b_00) & (a_00 ^ result32_28)) < 0;
                // C set with Z clear is the unsigned higher test: the doubled R0 exceeds 16.
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02004A00, 3, true);
                    var a_18 = ctx.R0;
                    var b_04 = 16u;
                    var result32_2C = a_18 - b_04;
                    ctx.N = (int)result32_2C < 0;
                    ctx.Z = result32_2C == 0;
                    ctx.C = a_18 >= b_04;
                    ctx.V = (int)((a_18 ^ b_04) & (a_18 ^ result32_2C)) < 0;
                    ctx.R0 = result32_2C;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020049F4, false);
                    ctx.R14 = 0x02004A0F;
                    Recomp.PushActiveCall(0x02004A0E);
                    Funcs.FUN_020049F4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004A0E)) return;
                }
                else {
                    // With 16 or less, only the branch to the epilogue is charged and no call is
                    // made.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A0E, true);
                }
            }
            uint pc_08;
            // The epilogue pops R3 and the return target; a target of 0x02004A0E, just after the
            // call, pops another frame.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004A00, 1, true);
                var r13_2C = ctx.R13;
                var r13_3C = r13_2C;
                ctx.R3 = Memory.Read32(r13_3C);
                pc_08 = Memory.Read32(r13_3C + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3C, 2, false);
                ctx.R13 = r13_2C + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_08, (pc_08 & 1) != 0);
                var addr_14C = pc_08 & 0xFFFFFFFE;
                if (addr_14C == pc_00) break;
                if (addr_14C == 0x02004A0E) continue;
                if (addr_14C >= 0x02004A02 && addr_14C <= 0x02004A0F) throw Recomp.JumpError("FUN_02004A00", 0x02004A0E, pc_08);
                var lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc_08);
                Recomp.TailJump(ctx, lr_14, pc_00);
                break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((pc_08 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Calls FUN_0200056A with R0 = 1, then FUN_02002A00 with R0 = 1 and R1 = 1, then returns;
        /// whatever the first call leaves in R0 is overwritten before the second.
        /// </summary>
        public static void FUN_02004A10(RecompContext ctx) {
            Recomp.NoteEntry(0x02004A10);
            var pc_00 = ctx.R14 & 0xFFFFFFFE;
            // Each call has its own resume point; resuming at either one skips the prologue and
            // any call before it.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02004A18)) goto cont_at_02004A18;
                if (Recomp.TakePendingResume(0x02004A20)) goto cont_at_02004A20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004A00, 4, true);
            Recomp.NoteBlock(ctx, 0x02004A10);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02004A10);
            var r13_2C = ctx.R13;
            var addr_68 = r13_2C - 8;
            Memory.Write32(addr_68, ctx.R3);
            Memory.Write32(addr_68 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_68, 2, true);
            ctx.R13 = r13_2C - 8;
            // Moving 1 with flags clears N and Z and leaves C and V as they were.
            var val_00 = 1u;
            ctx.N = (int)val_00 < 0;
            ctx.Z = val_00 == 0;
            ctx.R0 = val_00;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200056A, true);
            ctx.R14 = 0x02004A19;
            Recomp.PushActiveCall(0x02004A18);
            Funcs.FUN_0200056A(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004A18)) return;
            cont_at_02004A18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004A00, 4, true);
            ctx.R0 = 1;
            var val_1C = 1u;
            ctx.N = (int)val_1C < 0;
            ctx.Z = val_1C == 0;
            ctx.R1 = val_1C;
            // The false argument charges this as a jump to ARM-state code, unlike the Thumb-state
            // call before it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002A00, false);
            ctx.R14 = 0x02004A21;
            Recomp.PushActiveCall(0x02004A20);
            Funcs.FUN_02002A00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004A20)) return;
            cont_at_02004A20:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004A20, 1, true);
            var r13_30 = ctx.R13;
            var r13_3C = r13_30;
            ctx.R3 = Memory.Read32(r13_3C);
            var pc_08 = Memory.Read32(r13_3C + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3C, 2, false);
            ctx.R13 = r13_30 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_08, (pc_08 & 1) != 0);
            if ((pc_08 & 0xFFFFFFFE) != pc_00) {
                // Targets inside this routine's bytes raise JumpError rather than being
                // dispatched.
                if ((pc_08 & 0xFFFFFFFE) >= 0x02004A12 && (pc_08 & 0xFFFFFFFE) <= 0x02004A21) throw Recomp.JumpError("FUN_02004A10", 0x02004A20, pc_08);
                var lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc_08);
                Recomp.TailJump(ctx, lr_14, pc_00);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((pc_08 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Returns in R0 the halfword read from the address that FUN_02004A30 leaves in R0,
        /// 0x02FFFC40.
        /// </summary>
        public static void FUN_02004A24(RecompContext ctx) {
            Recomp.NoteEntry(0x02004A24);
            var pc_00 = ctx.R14 & 0xFFFFFFFE;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02004A2A)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004A20, 3, true);
                Recomp.NoteBlock(ctx, 0x02004A24);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02004A24);
                var r13_2C = ctx.R13;
                var addr_68 = r13_2C - 8;
                Memory.Write32(addr_68, ctx.R3);
                Memory.Write32(addr_68 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_68, 2, true);
                ctx.R13 = r13_2C - 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A30, true);
                ctx.R14 = 0x02004A2B;
                Recomp.PushActiveCall(0x02004A2A);
                Funcs.FUN_02004A30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004A2A)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004A20, 2, true);
            // Replaces the address in R0 with the halfword read from it.
            ctx.R0 = Loads.Halfword(ctx.R0);
            var r13_30 = ctx.R13;
            var r13_40 = r13_30;
            ctx.R3 = Memory.Read32(r13_40);
            var pc_04 = Memory.Read32(r13_40 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_40, 2, false);
            ctx.R13 = r13_30 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_04, (pc_04 & 1) != 0);
            if ((pc_04 & 0xFFFFFFFE) != pc_00) {
                if ((pc_04 & 0xFFFFFFFE) >= 0x02004A26 && (pc_04 & 0xFFFFFFFE) <= 0x02004A2D) throw Recomp.JumpError("FUN_02004A24", 0x02004A2C, pc_04);
                var lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc_04);
                Recomp.TailJump(ctx, lr_14, pc_00);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((pc_04 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Puts the fixed address 0x02FFFC40 in R0 and returns through R14 without touching the
        /// stack.
        /// </summary>
        public static void FUN_02004A30(RecompContext ctx) {
            Recomp.NoteEntry(0x02004A30);
            var pc_00 = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004A20, 2, true);
            Recomp.NoteBlock(ctx, 0x02004A30);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02004A30);
            // The constant comes from a word read at 0x02004A34, charged here as a memory read.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004A34);
            ctx.R0 = 0x02FFFC40;
            var lr_10 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_10, (lr_10 & 1) != 0);
            if ((lr_10 & 0xFFFFFFFE) != pc_00) {
                // A return target inside this routine's few bytes raises JumpError instead of
                // being dispatched.
                if ((lr_10 & 0xFFFFFFFE) >= 0x02004A32 && (lr_10 & 0xFFFFFFFE) <= 0x02004A37) throw Recomp.JumpError("FUN_02004A30", 0x02004A32, lr_10);
                var lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, lr_10);
                Recomp.TailJump(ctx, lr_14, pc_00);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
