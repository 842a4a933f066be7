/*
 * Six ARM9 Thumb routines, translated to C#, work on a RecompContext register file, the shared
 * Memory bus and the Scheduler cycle counter. Each one charges fetch and jump cycles and lets
 * HandleEvents run once Cycles reaches NextEvent. Stack pushes and pops are mirrored through
 * Memory at R13. Calls to other routines set R14 to an odd return address and record it with
 * PushActiveCall/PopActiveCall; if unwinding cannot resume at that address, the routine stops
 * early, and a pending resume re-enters at the matching label instead. On return the popped
 * address is compared with the entry link value: a match restores the Thumb bit, a known
 * in-function address jumps to its label, any other in-function address throws, and anything else
 * becomes an indirect tail jump.
 */
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_0202B05C with the R0 argument and returns that same argument in R0. The
        /// argument is kept in R4 across the call, and the caller's R4 is saved on the stack.
        /// </summary>
        public static void FUN_0202D040(RecompContext ctx) {
            Recomp.NoteEntry(0x0202D040);
            // Bit 0 is cleared so the comparison with the popped return address ignores the Thumb
            // state bit; for example, an entry link of 0x0202D049 gives 0x0202D048.
            uint __returnaddr = ctx.R14 & ~1u;
            // When a resume is pending for 0x0202D048, the prologue and the call are skipped and
            // execution continues at the code after the call. Otherwise the block runs from the
            // start.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202D048)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D040, 4, true);
            Recomp.NoteBlock(ctx, 0x0202D040);
            // Events are only serviced here at block entry, once the accumulated cycle count has
            // reached the scheduled next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202D040);
            var addr_0202d040 = ctx.R13;
            var val_0202d044 = addr_0202d040 - 0x8;
            // R4 is stored at SP-8 and the link at SP-4, the same order in which the epilogue
            // reads them back.
            Memory.Write32(val_0202d044, ctx.R4);
            Memory.Write32(val_0202d044 + 4, ctx.R14);
            // The two stores hit consecutive words, so the saving SequentialSaving reports for
            // that address and count is subtracted from the cycle total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(val_0202d044, 2, true);
            ctx.R13 = addr_0202d040 - 0x8;
            var val_0202d050 = ctx.R0;
            var val_0202d054 = (uint)(0x0);
            // Adding zero copies R0 into R4 while setting flags. The result equals the operand, so
            // C and V come out false and N and Z follow the value; for example, R0 = 0x80000000
            // gives N true and Z false.
            var val_0202d058 = val_0202d050 + val_0202d054;
            ctx.N = ((int)(val_0202d058) < 0);
            ctx.Z = (val_0202d058 == 0x0);
            ctx.C = (val_0202d058 < val_0202d050);
            ctx.V = ((int)((val_0202d050 ^ val_0202d058) & (val_0202d054 ^ val_0202d058)) < 0);
            ctx.R4 = val_0202d058;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
            // The return address 0x0202D049 is the call site 0x0202D048 plus one; bit 0 is set so
            // a return through it stays in Thumb state.
            ctx.R14 = 0x0202D049;
            Recomp.PushActiveCall(0x0202D048);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame cannot resume at 0x0202D048, the frame is
            // abandoned without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D048)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D040, 2, true);
            var val_0202d060 = ctx.R4;
            var val_0202d064 = (uint)(0x0);
            var val_0202d068 = val_0202d060 + val_0202d064;
            ctx.N = ((int)(val_0202d068) < 0);
            ctx.Z = (val_0202d068 == 0x0);
            ctx.C = (val_0202d068 < val_0202d060);
            ctx.V = ((int)((val_0202d060 ^ val_0202d068) & (val_0202d064 ^ val_0202d068)) < 0);
            // R0 gets back the value kept in R4 before the call, so the function returns its own
            // argument regardless of what FUN_0202B05C left in R0.
            ctx.R0 = val_0202d068;
            var val_0202d06c = ctx.R13;
            var addr_0202d06c = val_0202d06c;
            // The epilogue pops R4 and the saved link from the current SP, then releases the eight
            // bytes.
            ctx.R4 = Memory.Read32(addr_0202d06c);
            var val_0202d070 = Memory.Read32(addr_0202d06c + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0202d06c, 2, false);
            ctx.R13 = val_0202d06c + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_0202d070, ((val_0202d070 & 0x1) != 0));
            if ((val_0202d070 & ~1u) != __returnaddr) {
            // Unsigned subtraction turns this into a range test: targets from 0x0202D042 to
            // 0x0202D04B throw. For example, 0x0202D044 gives 2 < 10 and throws, while 0x0202D040
            // wraps to 0xFFFFFFFE and falls through to the indirect jump.
            if ((val_0202d070 & ~1u) - 0x0202D042u < 10u) throw Recomp.JumpError("FUN_0202D040", 0x0202D04A, val_0202d070);
            var saved_link_0202d040 = ctx.R14;
            // A popped address other than the entry link is run as an indirect jump. TailJump then
            // uses the saved link to get back to the original return address.
            Recomp.IndirectJump(ctx, val_0202d070);
            Recomp.TailJump(ctx, saved_link_0202d040, __returnaddr);
            }
            // Bit 0 of the return address becomes the T bit (CPSR bit 5), so the state after return
            // follows whatever the return address holds at this point.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_0202d070 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Stores two constant words into the object at R0 (offsets 0 and 0x50) and may call
        /// FUN_0202D12C. It then calls FUN_0202B05C on the sub-object at R0+0x50 and returns the
        /// object pointer in R0.
        /// </summary>
        public static void FUN_0202D04C(RecompContext ctx) {
            Recomp.NoteEntry(0x0202D04C);
            uint __returnaddr = ctx.R14 & ~1u;
            // There are two resume points, one after each call; a match jumps to the label that
            // follows that call.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0202D06E)) goto L0;
            if (Recomp.TakePendingResume(0x0202D076)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D040, 10, true) + CPUTiming.FetchCycles(0x0202D060, 2, true);
            Recomp.NoteBlock(ctx, 0x0202D04C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202D04C);
            var addr_0202d04c = ctx.R13;
            var val_0202d050 = addr_0202d04c - 0x8;
            Memory.Write32(val_0202d050, ctx.R4);
            Memory.Write32(val_0202d050 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(val_0202d050, 2, true);
            ctx.R13 = addr_0202d04c - 0x8;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D07C);
            ctx.R0 = 0x020FAF20;
            // R4 holds the object address for the rest of the function. These stores happen before
            // any condition is tested, so they take effect on every path.
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D080);
            ctx.R0 = 0x020FAF4C;
            Memory.Write32(ctx.R4 + 0x50, ctx.R0);
            var val_0202d05c = ctx.R4;
            var addr_0202d05c = val_0202d05c + 0x94;
            ctx.R0 = Loads.Halfword(addr_0202d05c);
            // Shifting left by 25 and then right by 31 isolates bit 6 of the halfword at +0x94:
            // 0x0040 becomes 0x80000000 and then 1, while 0x00BF becomes 0.
            var val_0202d088 = ctx.R0 << 25;
            var val_0202d08c = val_0202d088 >> 31;
            ctx.Z = (val_0202d08c == 0x0);
            ctx.R0 = val_0202d08c;
            // FUN_0202D12C runs only when bit 6 is set and the word at +0x68 is non-zero; if
            // either test fails, control goes straight to L0.
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D06E, true);
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D060, 3, true);
            var addr_0202d068 = ctx.R4 + 0x68;
            // The loaded word stays in R0, so it is the argument passed to FUN_0202D12C.
            ctx.R0 = Loads.Word(addr_0202d068);
            var val_0202d094 = ctx.R0;
            var val_0202d098 = (uint)(0x0);
            var val_0202d09c = val_0202d094 - val_0202d098;
            ctx.N = ((int)(val_0202d09c) < 0);
            ctx.Z = (val_0202d09c == 0x0);
            ctx.C = (val_0202d094 >= val_0202d098);
            ctx.V = ((int)((val_0202d094 ^ val_0202d098) & (val_0202d094 ^ val_0202d09c)) < 0);
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D06E, true);
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D060, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D12C, true);
            ctx.R14 = 0x0202D06F;
            Recomp.PushActiveCall(0x0202D06E);
            Funcs.FUN_0202D12C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D06E)) return;
            }
            }
            // L0 is reached in four ways: by falling through, from either skipped branch, by a
            // pending resume at 0x0202D06E, or when the popped return address equals 0x0202D06E.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D060, 4, true);
            ctx.R0 = ctx.R4;
            var val_0202d0a0 = ctx.R0;
            var val_0202d0a4 = (uint)(0x50);
            // R0 becomes the object address plus 0x50, the same slot that received 0x020FAF4C
            // above, and is passed to FUN_0202B05C.
            var val_0202d0a8 = val_0202d0a0 + val_0202d0a4;
            ctx.N = ((int)(val_0202d0a8) < 0);
            ctx.Z = (val_0202d0a8 == 0x0);
            ctx.C = (val_0202d0a8 < val_0202d0a0);
            ctx.V = ((int)((val_0202d0a0 ^ val_0202d0a8) & (val_0202d0a4 ^ val_0202d0a8)) < 0);
            ctx.R0 = val_0202d0a8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
            ctx.R14 = 0x0202D077;
            Recomp.PushActiveCall(0x0202D076);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D076)) return;
            L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D060, 2, true);
            var val_0202d0ac = ctx.R4;
            var val_0202d0b0 = (uint)(0x0);
            var val_0202d0b4 = val_0202d0ac + val_0202d0b0;
            ctx.N = ((int)(val_0202d0b4) < 0);
            ctx.Z = (val_0202d0b4 == 0x0);
            ctx.C = (val_0202d0b4 < val_0202d0ac);
            ctx.V = ((int)((val_0202d0ac ^ val_0202d0b4) & (val_0202d0b0 ^ val_0202d0b4)) < 0);
            ctx.R0 = val_0202d0b4;
            var val_0202d0b8 = ctx.R13;
            var addr_0202d0b8 = val_0202d0b8;
            ctx.R4 = Memory.Read32(addr_0202d0b8);
            var val_0202d0bc = Memory.Read32(addr_0202d0b8 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0202d0b8, 2, false);
            ctx.R13 = val_0202d0b8 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_0202d0bc, ((val_0202d0bc & 0x1) != 0));
            if ((val_0202d0bc & ~1u) != __returnaddr) {
            // 0x0202D06E is the in-function point after the first call, so a popped address equal
            // to it re-enters at L0 instead of leaving. Other addresses from 0x0202D04E to
            // 0x0202D083 throw.
            if ((val_0202d0bc & ~1u) == 0x0202D06E) goto L0;
            if ((val_0202d0bc & ~1u) - 0x0202D04Eu < 0x36u) throw Recomp.JumpError("FUN_0202D04C", 0x0202D078, val_0202d0bc);
            var saved_link_0202d04c = ctx.R14;
            Recomp.IndirectJump(ctx, val_0202d0bc);
            Recomp.TailJump(ctx, saved_link_0202d04c, __returnaddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_0202d0bc & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Returns in R0 either zero, a word copied from the object, or a word produced by
        /// FUN_01FF8D74. Which one depends on the pointer at +0x68 and the word it points to at
        /// +0x78. The frame is 16 bytes of saved registers plus 24 bytes of locals.
        /// </summary>
        public static void FUN_0202D084(RecompContext ctx) {
            Recomp.NoteEntry(0x0202D084);
            uint __returnaddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0202D0A8)) goto L0;
            if (Recomp.TakePendingResume(0x0202D0C0)) goto L1;
            if (Recomp.TakePendingResume(0x0202D0C4)) goto L2;
            if (Recomp.TakePendingResume(0x0202D0C6)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D080, 6, true);
            Recomp.NoteBlock(ctx, 0x0202D084);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202D084);
            var addr_0202d084 = ctx.R13;
            var val_0202d088 = addr_0202d084 - 0x10;
            Memory.Write32(val_0202d088, ctx.R3);
            Memory.Write32(val_0202d088 + 4, ctx.R4);
            Memory.Write32(val_0202d088 + 8, ctx.R5);
            // R3, R4, R5 and the link are pushed in ascending address order, and the epilogue
            // reads them back in the same order.
            Memory.Write32(val_0202d088 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(val_0202d088, 4, true);
            ctx.R13 = addr_0202d084 - 0x10;
            // The 0x18 bytes of locals hold two blocks: SP+0 to SP+0xB for the block passed to
            // FUN_01FF8D74, and SP+0xC to SP+0x17 for a copy of three object words.
            ctx.R13 = ctx.R13 - 0x18;
            var val_0202d0ac = ctx.R0;
            var addr_0202d0ac = val_0202d0ac + 0x68;
            // R5 keeps the pointer from +0x68 for the later test at R5+0x78. R1 is moved to R2 so
            // it survives the loads that reuse R0 and R1.
            ctx.R5 = Loads.Word(addr_0202d0ac);
            ctx.R2 = ctx.R1;
            var val_0202d0b0 = ctx.R5;
            var val_0202d0b4 = (uint)(0x0);
            var val_0202d0b8 = val_0202d0b0 - val_0202d0b4;
            ctx.Z = (val_0202d0b8 == 0x0);
            ctx.C = (val_0202d0b0 >= val_0202d0b4);
            ctx.V = ((int)((val_0202d0b0 ^ val_0202d0b4) & (val_0202d0b0 ^ val_0202d0b8)) < 0);
            // A null pointer at +0x68 skips everything and returns 0 through L2.
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D0C4, true);
            goto L2;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D080, 8, true) + CPUTiming.FetchCycles(0x0202D0A0, 2, true);
            ctx.R4 = ctx.R0;
            ctx.R4 = ctx.R4 + 0x30;
            var val_0202d0bc = ctx.R4;
            var addr_0202d0bc = val_0202d0bc;
            // The words at object+0x30 and +0x34 are read as a pair, with R4 advancing to +0x38,
            // and stored to SP+0xC and SP+0x10, with R3 advancing to SP+0x14. The word from +0x38
            // then goes to SP+0x14, so twelve bytes are copied in total.
            ctx.R0 = Memory.Read32(addr_0202d0bc);
            ctx.R1 = Memory.Read32(addr_0202d0bc + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0202d0bc, 2, false);
            ctx.R4 = val_0202d0bc + 0x8;
            ctx.R3 = ctx.R13 + 0xc;
            var val_0202d0c0 = ctx.R3;
            var addr_0202d0c0 = val_0202d0c0;
            Memory.Write32(addr_0202d0c0, ctx.R0);
            Memory.Write32(addr_0202d0c0 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0202d0c0, 2, true);
            ctx.R3 = val_0202d0c0 + 0x8;
            ctx.R0 = Loads.Word(ctx.R4);
            Memory.Write32(ctx.R3, ctx.R0);
            var addr_0202d0c8 = ctx.R5 + 0x78;
            ctx.R0 = Loads.Word(addr_0202d0c8);
            var val_0202d0c4 = ctx.R0;
            var val_0202d0c8 = (uint)(0x3);
            var val_0202d0cc = val_0202d0c4 - val_0202d0c8;
            ctx.N = ((int)(val_0202d0cc) < 0);
            ctx.Z = (val_0202d0cc == 0x0);
            ctx.C = (val_0202d0c4 >= val_0202d0c8);
            ctx.V = ((int)((val_0202d0c4 ^ val_0202d0c8) & (val_0202d0c4 ^ val_0202d0cc)) < 0);
            // When the word at R5+0x78 equals 3, the function returns the copied word from
            // object+0x38 (now at SP+0x14) without calling FUN_01FF8D74.
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D0A0, 2, true);
            var addr_0202d0a4 = ctx.R13 + 0x14;
            ctx.R0 = Loads.Word(addr_0202d0a4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D0C6, true);
            goto L3;
            }
            else {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D0A8, true);
            }
            // L0 builds a second three-word block at SP+0 to SP+0x8 from the copy at SP+0xC to
            // SP+0x14, moving one word at a time through R0.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D0A0, 12, true);
            var addr_0202d068 = ctx.R13 + 0xc;
            ctx.R0 = Loads.Word(addr_0202d068);
            var addr_0202d06c = ctx.R2 + 0xc;
            // R1 is the word at offset 0xC of the structure passed as the second argument; 0x38 is
            // added to it a few lines below.
            ctx.R1 = Loads.Word(addr_0202d06c);
            var addr_0202d070 = ctx.R13;
            Memory.Write32(addr_0202d070, ctx.R0);
            var addr_0202d074 = ctx.R13 + 0x10;
            ctx.R0 = Loads.Word(addr_0202d074);
            ctx.R1 = ctx.R1 + 0x38;
            var addr_0202d078 = ctx.R13 + 0x4;
            Memory.Write32(addr_0202d078, ctx.R0);
            var addr_0202d07c = ctx.R13 + 0x14;
            ctx.R0 = Loads.Word(addr_0202d07c);
            var addr_0202d080 = ctx.R13 + 0x8;
            Memory.Write32(addr_0202d080, ctx.R0);
            // R0 and R2 both point at the new block at SP, so FUN_01FF8D74 receives the same
            // address as its first and third argument.
            ctx.R0 = ctx.R13;
            var val_0202d108 = ctx.R0;
            var val_0202d104 = (uint)(0x0);
            var val_0202d10c = val_0202d108 + val_0202d104;
            ctx.N = ((int)(val_0202d10c) < 0);
            ctx.Z = (val_0202d10c == 0x0);
            ctx.C = (val_0202d10c < val_0202d108);
            ctx.V = ((int)((val_0202d108 ^ val_0202d10c) & (val_0202d104 ^ val_0202d10c)) < 0);
            ctx.R2 = val_0202d10c;
            Scheduler.Cycles += 0x2;
            ctx.R14 = 0x0202D0C1;
            Recomp.PushActiveCall(0x0202D0C0);
            Funcs.FUN_01FF8D74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D0C0)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D0C0, 2, true);
            var addr_0202d0c4 = ctx.R13 + 0x8;
            // The result is the third word of the block at SP, read from SP+0x8 after FUN_01FF8D74
            // returns.
            ctx.R0 = Loads.Word(addr_0202d0c4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D0C6, true);
            goto L3;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D0C0, 1, true);
            // L2 is the zero-result path for a null pointer at +0x68. It is also reached as a
            // resume or jump target at 0x0202D0C4.
            val_0202d0c0 = (uint)(0x0);
            ctx.N = ((int)(val_0202d0c0) < 0);
            ctx.Z = (val_0202d0c0 == 0x0);
            ctx.R0 = val_0202d0c0;
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D0C0, 2, true);
            // The local area is released before the four saved words are popped, so the pop reads
            // from the same address the push wrote to.
            ctx.R13 = ctx.R13 + 0x18;
            var val_0202d0d0 = ctx.R13;
            var addr_0202d0d0 = val_0202d0d0;
            ctx.R3 = Memory.Read32(addr_0202d0d0);
            ctx.R4 = Memory.Read32(addr_0202d0d0 + 4);
            ctx.R5 = Memory.Read32(addr_0202d0d0 + 8);
            var val_0202d0f0 = Memory.Read32(addr_0202d0d0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0202d0d0, 4, false);
            ctx.R13 = val_0202d0d0 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_0202d0f0, ((val_0202d0f0 & 0x1) != 0));
            if ((val_0202d0f0 & ~1u) != __returnaddr) {
            if ((val_0202d0f0 & ~1u) == 0x0202D0A8) goto L0;
            if ((val_0202d0f0 & ~1u) == 0x0202D0C4) goto L2;
            if ((val_0202d0f0 & ~1u) == 0x0202D0C6) goto L3;
            // The targets 0x0202D0A8, 0x0202D0C4 and 0x0202D0C6 map to labels. Any other address
            // from 0x0202D086 up to 0x0202D0C9 (a 0x44-byte span) throws.
            if ((val_0202d0f0 & ~1u) - 0x0202D086u < 0x44u) throw Recomp.JumpError("FUN_0202D084", 0x0202D0C8, val_0202d0f0);
            var saved_link_0202d084 = ctx.R14;
            Recomp.IndirectJump(ctx, val_0202d0f0);
            Recomp.TailJump(ctx, saved_link_0202d084, __returnaddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_0202d0f0 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Tail-calls the Thumb routine at 0x0202716C with R0 advanced by 0x50. R14 is left
        /// untouched, so that routine returns straight to this function's caller.
        /// </summary>
        public static void FUN_0202D0CC(RecompContext ctx) {
            Recomp.NoteEntry(0x0202D0CC);
            uint __returnaddr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D0C0, 3, true);
            Recomp.NoteBlock(ctx, 0x0202D0CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202D0CC);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D0D4);
            // The constant is odd: 0x0202716D & 1 = 1, so the cycle charge uses a Thumb jump, and
            // the address compared below is 0x0202716C.
            ctx.R3 = 0x0202716D;
            var val_0202d0cc = ctx.R0;
            var val_0202d0d0 = (uint)(0x50);
            var val_0202d0d4 = val_0202d0cc + val_0202d0d0;
            ctx.N = ((int)(val_0202d0d4) < 0);
            ctx.Z = (val_0202d0d4 == 0x0);
            ctx.C = (val_0202d0d4 < val_0202d0cc);
            ctx.V = ((int)((val_0202d0cc ^ val_0202d0d4) & (val_0202d0d0 ^ val_0202d0d4)) < 0);
            ctx.R0 = val_0202d0d4;
            var val_0202d0d8 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_0202d0d8, ((val_0202d0d8 & 0x1) != 0));
            // The target is fixed, so the path depends only on whether the caller's link equals
            // 0x0202716C. Otherwise IndirectJump runs the target and TailJump handles the saved
            // link.
            if ((val_0202d0d8 & ~1u) != __returnaddr) {
            if ((val_0202d0d8 & ~1u) - 0x0202D0CEu < 10u) throw Recomp.JumpError("FUN_0202D0CC", 0x0202D0D0, val_0202d0d8);
            var saved_link_0202d0cc = ctx.R14;
            Recomp.IndirectJump(ctx, val_0202d0d8);
            Recomp.TailJump(ctx, saved_link_0202d0cc, __returnaddr);
            }
            // No return address is popped here, so the Thumb bit is taken from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Repeats FUN_0202D04C's sequence: the two constant stores, the conditional FUN_0202D12C
        /// call, and FUN_0202B05C on the +0x50 sub-object. It then calls FUN_0205799C on the object
        /// itself and returns the object pointer in R0.
        /// </summary>
        public static void FUN_0202D0D8(RecompContext ctx) {
            Recomp.NoteEntry(0x0202D0D8);
            uint __returnaddr = ctx.R14 & ~1u;
            // There are three resume points, one after each call, mapping to L0, L1 and L2.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0202D0FA)) goto L0;
            if (Recomp.TakePendingResume(0x0202D102)) goto L1;
            if (Recomp.TakePendingResume(0x0202D108)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D0C0, 4, true) + CPUTiming.FetchCycles(0x0202D0E0, 8, true);
            Recomp.NoteBlock(ctx, 0x0202D0D8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202D0D8);
            var addr_0202d0d8 = ctx.R13;
            var val_0202d0dc = addr_0202d0d8 - 0x8;
            Memory.Write32(val_0202d0dc, ctx.R4);
            Memory.Write32(val_0202d0dc + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(val_0202d0dc, 2, true);
            ctx.R13 = addr_0202d0d8 - 0x8;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D10C);
            ctx.R0 = 0x020FAF20;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D110);
            ctx.R0 = 0x020FAF4C;
            Memory.Write32(ctx.R4 + 0x50, ctx.R0);
            var val_0202d0e4 = ctx.R4;
            var addr_0202d0e4 = val_0202d0e4 + 0x94;
            ctx.R0 = Loads.Halfword(addr_0202d0e4);
            var val_0202d110 = ctx.R0 << 25;
            // Isolates bit 6 of the halfword at +0x94 as in FUN_0202D04C; a zero result skips
            // FUN_0202D12C.
            var val_0202d114 = val_0202d110 >> 31;
            ctx.Z = (val_0202d114 == 0x0);
            ctx.R0 = val_0202d114;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D0FA, true);
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D0E0, 3, true);
            var addr_0202d0f0 = ctx.R4 + 0x68;
            ctx.R0 = Loads.Word(addr_0202d0f0);
            var val_0202d11c = ctx.R0;
            var val_0202d120 = (uint)(0x0);
            var val_0202d124 = val_0202d11c - val_0202d120;
            ctx.N = ((int)(val_0202d124) < 0);
            ctx.Z = (val_0202d124 == 0x0);
            ctx.C = (val_0202d11c >= val_0202d120);
            ctx.V = ((int)((val_0202d11c ^ val_0202d120) & (val_0202d11c ^ val_0202d124)) < 0);
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D0FA, true);
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D0E0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D12C, true);
            ctx.R14 = 0x0202D0FB;
            Recomp.PushActiveCall(0x0202D0FA);
            Funcs.FUN_0202D12C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D0FA)) return;
            }
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D0E0, 3, true) + CPUTiming.FetchCycles(0x0202D100, 1, true);
            ctx.R0 = ctx.R4;
            var val_0202d128 = ctx.R0;
            var val_0202d12c = (uint)(0x50);
            var val_0202d130 = val_0202d128 + val_0202d12c;
            ctx.N = ((int)(val_0202d130) < 0);
            ctx.Z = (val_0202d130 == 0x0);
            ctx.C = (val_0202d130 < val_0202d128);
            ctx.V = ((int)((val_0202d128 ^ val_0202d130) & (val_0202d12c ^ val_0202d130)) < 0);
            ctx.R0 = val_0202d130;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
            ctx.R14 = 0x0202D103;
            Recomp.PushActiveCall(0x0202D102);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D102)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D100, 3, true);
            var val_0202d134 = ctx.R4;
            var val_0202d138 = (uint)(0x0);
            var val_0202d13c = val_0202d134 + val_0202d138;
            ctx.N = ((int)(val_0202d13c) < 0);
            ctx.Z = (val_0202d13c == 0x0);
            ctx.C = (val_0202d13c < val_0202d134);
            ctx.V = ((int)((val_0202d134 ^ val_0202d13c) & (val_0202d138 ^ val_0202d13c)) < 0);
            // R0 is set from R4 again because the previous call was made with R0 = object+0x50;
            // FUN_0205799C gets the object itself.
            ctx.R0 = val_0202d13c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x0202D109;
            Recomp.PushActiveCall(0x0202D108);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D108)) return;
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D100, 2, true);
            var val_0202d140 = ctx.R4;
            var val_0202d144 = (uint)(0x0);
            var val_0202d148 = val_0202d140 + val_0202d144;
            ctx.N = ((int)(val_0202d148) < 0);
            ctx.Z = (val_0202d148 == 0x0);
            ctx.C = (val_0202d148 < val_0202d140);
            ctx.V = ((int)((val_0202d140 ^ val_0202d148) & (val_0202d144 ^ val_0202d148)) < 0);
            // The returned R0 is the object pointer from R4, not whatever FUN_0205799C left in R0.
            ctx.R0 = val_0202d148;
            var val_0202d14c = ctx.R13;
            var addr_0202d14c = val_0202d14c;
            ctx.R4 = Memory.Read32(addr_0202d14c);
            var val_0202d150 = Memory.Read32(addr_0202d14c + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0202d14c, 2, false);
            ctx.R13 = val_0202d14c + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_0202d150, ((val_0202d150 & 0x1) != 0));
            if ((val_0202d150 & ~1u) != __returnaddr) {
            // Only 0x0202D0FA, the point after the FUN_0202D12C call, maps back to a label. Other
            // targets from 0x0202D0DA to 0x0202D113 throw.
            if ((val_0202d150 & ~1u) == 0x0202D0FA) goto L0;
            if ((val_0202d150 & ~1u) - 0x0202D0DAu < 0x3Au) throw Recomp.JumpError("FUN_0202D0D8", 0x0202D10A, val_0202d150);
            var saved_link_0202d0d8 = ctx.R14;
            Recomp.IndirectJump(ctx, val_0202d150);
            Recomp.TailJump(ctx, saved_link_0202d0d8, __returnaddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_0202d150 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Returns at once to the address in R14 without touching other registers or memory.
        /// </summary>
        public static void FUN_0202D114(RecompContext ctx) {
            Recomp.NoteEntry(0x0202D114);
            uint __returnaddr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D100, 1, true);
            Recomp.NoteBlock(ctx, 0x0202D114);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202D114);
            var val_0202d10c = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_0202d10c, ((val_0202d10c & 0x1) != 0));
            // The target is the same R14 that __returnaddr came from, so the indirect path only
            // runs if R14 changed between entry and this point.
            if ((val_0202d10c & ~1u) != __returnaddr) {
            var saved_link_0202d114 = ctx.R14;
            Recomp.IndirectJump(ctx, val_0202d10c);
            Recomp.TailJump(ctx, saved_link_0202d114, __returnaddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
    }
}
