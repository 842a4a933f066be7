/*
 * Three ARM9 Thumb routines run on the emulated register context in ctx. Each charges fetch cycles
 * to Scheduler.Cycles block by block and saves registers on the guest stack through Memory. Each
 * returns by popping a saved R14, and FUN_020ABBD8 walks an array of 16-byte entries and calls
 * FUN_020AB930 on each entry whose first word differs from a fixed value. FUN_020ABC04 and
 * FUN_020ABC1C both get a record pointer from FUN_020ABE00: the first adds one to the record's
 * word at offset 8, and the second subtracts one and, on reaching zero, unlinks the record, pushes
 * it onto a list in the structure passed in R0 and calls three helpers. Pending-resume checks at
 * entry and unwind checks after every call let execution re-enter a routine at a recorded address.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R0 points to a structure whose word 0 is the entry count and whose word at offset 8 is
        /// the base of the entries. R1 is passed unchanged to every FUN_020AB930 call. R3–R7 come
        /// back restored, and R0 returns holding the count last loaded.
        /// </summary>
        public static void FUN_020ABBD8(RecompContext ctx) { // 0x020ABBD8
            static void Func(RecompContext ctx) {
                Recomp.NoteEntry(0x020ABBD8);
                // Popping back to this address, the caller's R14 with the Thumb bit cleared,
                // counts as a normal return and not as an indirect jump.
                var to_resume = ctx.R14 & ~1u;

                // Taking a pending resume skips the frame setup below, so the stack and registers
                // are used as they stand at that label.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020ABBE4)) goto L_020ABBE4;
                    if (Recomp.TakePendingResume(0x020ABBF4)) goto L_020ABBF4;
                    if (Recomp.TakePendingResume(0x020ABBF8)) goto L_020ABBF8;
                }

                // The entry block's fetch cost is charged before it runs. Once the total reaches
                // Scheduler.NextEvent, pending events are handled at this block boundary.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABBC0, 4, true) + CPUTiming.FetchCycles(0x020ABBE0, 2, true);
                Recomp.NoteBlock(ctx, 0x020ABBD8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020ABBD8);
                }
                var sp = ctx.R13;
                // Six words go below SP in ascending register order, R3 to R7 and then R14 at the
                // highest address, as an ARM push lays them out. The pop at the end reads the same
                // offsets.
                var frame = sp - 24;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 12, ctx.R6);
                Memory.Write32(frame + 16, ctx.R7);
                Memory.Write32(frame + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = sp - 24;
                // R6 keeps the structure pointer and R7 the extra argument for the whole loop,
                // because R0 and R1 are reused for every call.
                ctx.R6 = ctx.R0;
                ctx.R7 = ctx.R1;
                // R4 is the cursor into the entry array and R5 the index. Entering at the bottom
                // test means a count of zero makes no call.
                ctx.R4 = Loads.Word(ctx.R6 + 8);
                ctx.R5 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABBF8, true);
                goto L_020ABBF8;
            L_020ABBE4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABBE0, 4, true);
                Recomp.NoteBlock(ctx, 0x020ABBE4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020ABBE4);
                }
                // Entries whose first word equals 0x1000001 are stepped over without a call.
                ctx.R1 = Loads.Word(ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABC00);
                ctx.R0 = 0x1000001;
                var tagDiff = ctx.R1 - ctx.R0;
                ctx.Z = tagDiff == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABBF4, true);
                    goto L_020ABBF4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABBE0, 4, true);
                ctx.R0 = ctx.R4;
                // Adding zero copies R7 into R1 and sets N and Z from it. C and V always come out
                // clear, since lhs + 0 cannot wrap and lhs ^ sum is zero.
                var lhs1 = ctx.R7;
                var rhs1 = 0u;
                var sum1 = lhs1 + rhs1;
                ctx.N = (int)sum1 < 0;
                ctx.Z = sum1 == 0;
                ctx.C = sum1 < lhs1;
                ctx.V = (int)((lhs1 ^ sum1) & (rhs1 ^ sum1)) < 0;
                ctx.R1 = sum1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
                // Bit 0 of the return address marks Thumb state. The same address minus that bit
                // is recorded as the active call and checked by the unwind test after the call.
                ctx.R14 = 0x020ABBF5;
                Recomp.PushActiveCall(0x020ABBF4);
                Funcs.FUN_020AB930(ctx); 
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at L_020ABBF4, the routine returns
                // at once and leaves its frame on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABBF4)) return;
            L_020ABBF4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABBE0, 2, true);
                // Entries are 16 bytes apart, so with base B the entries with index 0, 1 and 2
                // start at B, B+16 and B+32.
                ctx.R4 = ctx.R4 + 16;
                ctx.R5 = ctx.R5 + 1;
            L_020ABBF8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABBE0, 3, true);
                // The count is reread from the structure on every pass, so a change to that word
                // during a call would take effect at the next test.
                ctx.R0 = Loads.Word(ctx.R6);
                var index = ctx.R5;
                var count = ctx.R0;
                var remaining = index - count;
                ctx.N = (int)remaining < 0;
                ctx.Z = remaining == 0;
                // C is the ARM no-borrow flag, true when index >= count as unsigned values, and
                // the loop runs while it is clear. With a count of 2, indexes 0 and 1 loop and
                // index 2 exits.
                ctx.C = index >= count;
                ctx.V = (int)((index ^ count) & (index ^ remaining)) < 0;
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABBE4, true);
                    goto L_020ABBE4;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ABBE0, 1, true);
                // The pop reverses the push: R3–R7 come back from the frame and the saved R14
                // becomes the branch target.
                var frameTop = ctx.R13;
                ctx.R3 = Memory.Read32(frameTop);
                ctx.R4 = Memory.Read32(frameTop + 4);
                ctx.R5 = Memory.Read32(frameTop + 8);
                ctx.R6 = Memory.Read32(frameTop + 12);
                ctx.R7 = Memory.Read32(frameTop + 16);
                var target = Memory.Read32(frameTop + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameTop, 6, false);
                ctx.R13 = frameTop + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the caller's address leaves through L_Exit, and a target that
                // is one of this routine's labels is jumped to directly.
                if ((target & ~1u) == to_resume) goto L_Exit;
                switch (target & ~1u) {
                    case 0x020ABBE4: goto L_020ABBE4;
                    case 0x020ABBF4: goto L_020ABBF4;
                    case 0x020ABBF8: goto L_020ABBF8;
                }
                // Any other target from 0x020ABBDA to 0x020ABC03 (base + 42) raises JumpError.
                // Targets outside that range go through IndirectJump, then TailJump with the
                // current R14.
                if ((target & ~1u) - 0x020ABBDAu < 42u) throw Recomp.JumpError("FUN_020ABBD8", 0x020ABBFE, target);
                var returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, returnAddress, to_resume);
            // Bit 0 of the target goes into CPSR bit 5, the Thumb bit, and every other CPSR bit is
            // kept.
            L_Exit:
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((target & 1u) << 5), 0xFF);
            }

            Func(ctx);
        } // 0x020ABC04

        /// <summary>
        /// Calls FUN_020ABE00 with R0 and R1 as given, then adds one to the word at offset 8 of the
        /// pointer that comes back in R0. R0 is still that pointer on return.
        /// </summary>
        public static void FUN_020ABC04(RecompContext ctx) { // 0x020ABC04
            static void Func(RecompContext ctx) {
                Recomp.NoteEntry(0x020ABC04);
                var to_resume = ctx.R14 & ~1u;

                // A pending resume at 0x020ABC12 skips the push and the call and goes on to the
                // increment with the frame already on the stack.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020ABC12)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC00, 7, true);
                    Recomp.NoteBlock(ctx, 0x020ABC04);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x020ABC04);
                    }
                    var sp = ctx.R13;
                    // The four pushed words also serve as scratch. The slot at SP is overwritten
                    // right after the push, and the slots at SP+4 and SP+8 are handed to
                    // FUN_020ABE00 by address.
                    var frame = sp - 16;
                    Memory.Write32(frame, ctx.R1);
                    Memory.Write32(frame + 4, ctx.R2);
                    Memory.Write32(frame + 8, ctx.R3);
                    Memory.Write32(frame + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = sp - 16;
                    ctx.R2 = 1;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0;
                    // This 1 sits at [SP], where a callee under the standard ARM calling
                    // convention reads its fifth argument, and it replaces the saved R1.
                    Memory.Write32(ctx.R13, ctx.R2);
                    // R2 points at the saved R3 slot and R3 at the saved R2 slot, giving
                    // FUN_020ABE00 two output words.
                    ctx.R2 = ctx.R13 + 8;
                    ctx.R3 = ctx.R13 + 4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABE00, true);
                    ctx.R14 = 0x020ABC13;
                    Recomp.PushActiveCall(0x020ABC12);
                    Funcs.FUN_020ABE00(ctx); 
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABC12)) return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ABC00, 4, true);
                // Add with flags: 0xFFFFFFFF + 1 stores 0 and sets Z and C, while 0x7FFFFFFF + 1
                // stores 0x80000000 and sets N and V.
                ctx.R1 = Loads.Word(ctx.R0 + 8);
                var lhs1 = ctx.R1;
                var rhs1 = 1u;
                var sum1 = lhs1 + rhs1;
                ctx.N = (int)sum1 < 0;
                ctx.Z = sum1 == 0;
                ctx.C = sum1 < lhs1;
                ctx.V = (int)((lhs1 ^ sum1) & (rhs1 ^ sum1)) < 0;
                ctx.R1 = sum1;
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                var frameTop = ctx.R13;
                // R1 is read from the slot that held 1, and R2 and R3 from the two slots handed to
                // FUN_020ABE00. The caller sees those values, not its own R1–R3.
                ctx.R1 = Memory.Read32(frameTop);
                ctx.R2 = Memory.Read32(frameTop + 4);
                ctx.R3 = Memory.Read32(frameTop + 8);
                var target = Memory.Read32(frameTop + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameTop, 4, false);
                ctx.R13 = frameTop + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // No internal label is a return target here, so any target from 0x020ABC06 to
                // 0x020ABC19 raises JumpError. Targets outside that range go through IndirectJump
                // and TailJump.
                if ((target & ~1u) != to_resume) {
                    if ((target & ~1u) - 0x020ABC06u < 20u) throw Recomp.JumpError("FUN_020ABC04", 0x020ABC18, target);
                    var returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnAddress, to_resume);
                }
                // On a normal return the Thumb bit in CPSR follows bit 0 of the popped address.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((target & 1u) << 5), 0xFF);
            }

            Func(ctx);
        } // 0x020ABC1C

        /// <summary>
        /// Looks up a record through FUN_020ABE00 and subtracts one from the record's word at
        /// offset 8. Returns 1 in R0 when that word reaches zero and the record has been unlinked
        /// and moved to the list in R0's structure. Returns 0 when the word is still nonzero or
        /// when the lookup gave zero.
        /// </summary>
        public static void FUN_020ABC1C(RecompContext ctx) { // 0x020ABC1C
            static void Func(RecompContext ctx) {
                Recomp.NoteEntry(0x020ABC1C);
                var to_resume = ctx.R14 & ~1u;

                // Any of these labels can be a resume target. Taking one skips the frame setup, so
                // the stack and locals are used as they stand.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020ABC2E)) goto L_020ABC2E;
                    if (Recomp.TakePendingResume(0x020ABC42)) goto L_020ABC42;
                    if (Recomp.TakePendingResume(0x020ABC4E)) goto L_020ABC4E;
                    if (Recomp.TakePendingResume(0x020ABC58)) goto L_020ABC58;
                    if (Recomp.TakePendingResume(0x020ABC6C)) goto L_020ABC6C;
                    if (Recomp.TakePendingResume(0x020ABC72)) goto L_020ABC72;
                    if (Recomp.TakePendingResume(0x020ABC76)) goto L_020ABC76;
                    if (Recomp.TakePendingResume(0x020ABC82)) goto L_020ABC82;
                    if (Recomp.TakePendingResume(0x020ABC84)) goto L_020ABC84;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC00, 2, true) + CPUTiming.FetchCycles(0x020ABC20, 7, true);
                Recomp.NoteBlock(ctx, 0x020ABC1C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020ABC1C);
                }
                var sp = ctx.R13;
                // R4, R5 and R14 are pushed and 20 bytes are then reserved. From the final SP,
                // [SP] is a stack argument, SP+4 is the address passed to FUN_020A46E4 and
                // FUN_020A414C, and SP+12 and SP+16 are output words for FUN_020ABE00.
                var frame = sp - 12;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R5);
                Memory.Write32(frame + 8, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 3, true);
                ctx.R13 = sp - 12;
                ctx.R13 = ctx.R13 - 20;
                // This 0 is FUN_020ABE00's fifth argument, where FUN_020ABC04 passes 1 instead.
                ctx.R2 = 0;
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R13 + 16;
                ctx.R3 = ctx.R13 + 12;
                var lhs1 = ctx.R0;
                var rhs1 = 0u;
                var sum1 = lhs1 + rhs1;
                ctx.N = (int)sum1 < 0;
                ctx.Z = sum1 == 0;
                ctx.C = sum1 < lhs1;
                ctx.V = (int)((lhs1 ^ sum1) & (rhs1 ^ sum1)) < 0;
                // R5 keeps the incoming structure pointer, whose words at offsets 4, 12 and 16 are
                // used further down.
                ctx.R5 = sum1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABE00, true);
                ctx.R14 = 0x020ABC2F;
                Recomp.PushActiveCall(0x020ABC2E);
                Funcs.FUN_020ABE00(ctx); 
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABC2E)) return;
            L_020ABC2E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC20, 2, true);
                var lhs2 = ctx.R0;
                var rhs2 = 0u;
                var sum2 = lhs2 + rhs2;
                ctx.N = (int)sum2 < 0;
                ctx.Z = sum2 == 0;
                ctx.C = sum2 < lhs2;
                ctx.V = (int)((lhs2 ^ sum2) & (rhs2 ^ sum2)) < 0;
                // R4 holds the record. Zero sends control to L_020ABC76, which calls FUN_0200DFC8
                // and then returns 0.
                ctx.R4 = sum2;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABC76, true);
                    goto L_020ABC76;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC20, 4, true);
                // The decremented value is written back before the test. For example, 3 becomes 2
                // and the routine returns 0, while 1 becomes 0 and the unlink path runs. A stored
                // 0 wraps to 0xFFFFFFFF and also returns 0.
                ctx.R0 = Loads.Word(ctx.R4 + 8);
                var useCount = ctx.R0;
                var decrement = 1u;
                var newCount = useCount - decrement;
                ctx.Z = newCount == 0;
                ctx.C = useCount >= decrement;
                ctx.V = (int)((useCount ^ decrement) & (useCount ^ newCount)) < 0;
                ctx.R0 = newCount;
                Memory.Write32(ctx.R4 + 8, ctx.R0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABC82, true);
                    goto L_020ABC82;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC20, 3, true) + CPUTiming.FetchCycles(0x020ABC40, 1, true);
                // FUN_020A46E4 gets the address SP+4 and the record, and that same address alone
                // is passed to FUN_020A414C later.
                ctx.R0 = ctx.R13 + 4;
                var lhs3 = ctx.R4;
                var rhs3 = 0u;
                var sum3 = lhs3 + rhs3;
                ctx.N = (int)sum3 < 0;
                ctx.Z = sum3 == 0;
                ctx.C = sum3 < lhs3;
                ctx.V = (int)((lhs3 ^ sum3) & (rhs3 ^ sum3)) < 0;
                ctx.R1 = sum3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46E4, true);
                ctx.R14 = 0x020ABC43;
                Recomp.PushActiveCall(0x020ABC42);
                Funcs.FUN_020A46E4(ctx); 
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABC42)) return;
            L_020ABC42:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC40, 3, true);
                // A nonzero word at SP+12 gets the record's offset-12 word copied into offset 12
                // of the record it points to. When it is zero, that word goes into a table slot
                // instead.
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                var previous = ctx.R1;
                ctx.Z = previous == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABC4E, true);
                    goto L_020ABC4E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC40, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + 12);
                Memory.Write32(ctx.R1 + 12, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABC58, true);
                goto L_020ABC58;
            L_020ABC4E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC40, 5, true);
                // The word at SP+16 is an index scaled by 4 into the array whose base is at offset
                // 16 of R5's structure, so index 3 with base B writes to B + 12.
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R2 = Loads.Word(ctx.R4 + 12);
                ctx.R1 = Loads.Word(ctx.R5 + 16);
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            L_020ABC58:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC40, 4, true) + CPUTiming.FetchCycles(0x020ABC60, 6, true);
                // The record becomes the head of the list at offset 12 of R5's structure: its own
                // offset-12 link takes the old head, and the word at offset 4 drops by one.
                ctx.R0 = Loads.Word(ctx.R5 + 12);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABC88);
                // R1 still holds this constant when FUN_020A4174 is called with the record in R0.
                ctx.R1 = 0x21A75F8;
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                Memory.Write32(ctx.R5 + 12, ctx.R4);
                ctx.R0 = ctx.R0 - 1;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                var lhs4 = ctx.R4;
                var rhs4 = 0u;
                var sum4 = lhs4 + rhs4;
                ctx.N = (int)sum4 < 0;
                ctx.Z = sum4 == 0;
                ctx.C = sum4 < lhs4;
                ctx.V = (int)((lhs4 ^ sum4) & (rhs4 ^ sum4)) < 0;
                ctx.R0 = sum4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
                ctx.R14 = 0x020ABC6D;
                Recomp.PushActiveCall(0x020ABC6C);
                Funcs.FUN_020A4174(ctx); 
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABC6C)) return;
            L_020ABC6C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC60, 3, true);
                ctx.R0 = ctx.R13 + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020ABC73;
                Recomp.PushActiveCall(0x020ABC72);
                Funcs.FUN_020A414C(ctx); 
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABC72)) return;
            L_020ABC72:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC60, 2, true);
                // Returning 1 is the only way out that follows a completed unlink.
                ctx.R0 = 0x1;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABC84, true);
                goto L_020ABC84;
            L_020ABC76:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC60, 5, true) + CPUTiming.FetchCycles(0x020ABC80, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABC8C);
                // Fixed arguments for FUN_0200DFC8 go in R0–R3. After it returns, control falls
                // into the path that returns 0.
                ctx.R0 = 0x210A048;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABC90);
                ctx.R1 = 0x210A035;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABC94);
                ctx.R2 = 0x2109F12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABC98);
                ctx.R3 = 0x18B;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8, true);
                ctx.R14 = 0x020ABC83;
                Recomp.PushActiveCall(0x020ABC82);
                Funcs.FUN_0200DFC8(ctx); 
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABC82)) return;
            L_020ABC82:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABC80, 1, true);
                ctx.R0 = 0x0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
            L_020ABC84:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ABC80, 2, true);
                // The 20 local bytes are released first, so the pop reads R4, R5 and R14 from
                // where the push put them.
                ctx.R13 = ctx.R13 + 20;
                var frameTop = ctx.R13;
                ctx.R4 = Memory.Read32(frameTop);
                ctx.R5 = Memory.Read32(frameTop + 4);
                var target = Memory.Read32(frameTop + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameTop, 3, false);
                ctx.R13 = frameTop + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) == to_resume) goto L_Exit;
                switch (target & ~1u) {
                    case 0x020ABC4E: goto L_020ABC4E;
                    case 0x020ABC58: goto L_020ABC58;
                    case 0x020ABC76: goto L_020ABC76;
                    case 0x020ABC82: goto L_020ABC82;
                    case 0x020ABC84: goto L_020ABC84;
                }
                // Targets from 0x020ABC1E to 0x020ABC9B that are not among the five labels above
                // raise JumpError.
                if ((target & ~1u) - 0x020ABC1Eu < 126u) throw Recomp.JumpError("FUN_020ABC1C", 0x020ABC86, target);
                var returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, returnAddress, to_resume);
            // The Thumb bit in CPSR is set from bit 0 of the popped return address.
            L_Exit:
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((target & 1u) << 5), 0xFF);
            }

            Func(ctx);
        } // 0x020ABC9C
    }
}
