/*
 * Emulates four small routines on ARM9 state held in a RecompContext. Each charges fetch and jump
 * cycles to the static Scheduler.Cycles counter and calls HandleEvents once that counter reaches
 * NextEvent. Each then works on the context registers and Memory, and finally compares its return
 * target with the entry link value. FUN_0201C058 builds stack arguments and calls FUN_0201C044.
 * FUN_0201C074 reads a bit field from a byte stream, refilling its one-byte buffer and calling
 * itself when too few bits remain; FUN_0201C0B4 reads a halfword through a similar advancing
 * pointer; FUN_0201C0C0 selects a record byte by a tag byte. Inner calls are bracketed by
 * PushActiveCall and PopActiveCall, and TakePendingResume lets a routine re-enter at a known inner
 * point instead of its start.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201C058(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33669208);
            // ret is the entry link with bit 0 cleared; the epilogue compares the popped return
            // target against it to choose between a plain return and an indirect jump.
            uint ret = ctx.R14;
            ret = ret & ~(uint)0x1;
            // When a resume is pending at the point just after the FUN_0201C044 call, the prologue
            // and call are skipped and execution goes straight to the epilogue, which pops the
            // frame built before the unwind.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33669226)) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669184, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33669216, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33669208);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33669208); }
            uint sp = ctx.R13;
            // Three words go below SP in ascending order R3, R4, R14, so the saved link sits at
            // the highest address, where the epilogue reads it back as the return target.
            uint pushAddr = sp - 0xC;
            NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(pushAddr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(pushAddr + 8, ctx.R14);
            // The cost of the three stores is reduced by whatever SequentialSaving returns for a
            // three-word write starting at pushAddr.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddr, 3, true);
            ctx.R13 = sp - 0xC;
            // A further 12 bytes are reserved for three outgoing stack words, leaving SP 24 below
            // its entry value.
            ctx.R13 -= 0xC;
            // SP+0x18 equals the entry SP, so R4 gets the first word the caller left on its stack
            // and passes it on as the callee's first stack word; e.g. entry SP 0x1000 gives new SP
            // 0xFE8 and a load from 0x1000.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x18);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33669232);
            // The second stack word is the fixed value 0x20E296C and the third is R2, while R0, R1
            // and R3 reach FUN_0201C044 unchanged.
            ctx.R4 = 0x20E296C;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669188, true);
            // This link has bit 0 set; cleared, it equals 33669226, the value given to
            // PushActiveCall and TryResumeAt, so the callee's return lands on the resume point
            // this method handles.
            ctx.R14 = 33669227;
            LibRecomp.ARM9.Recomp.PushActiveCall(33669226);
            Funcs.FUN_0201C044(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is running and this point does not accept it, the method returns at
            // once, leaving its frame on the emulated stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33669226)) { return; }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33669216, 2, true);
            // Releases the outgoing words before the pop; R0 from FUN_0201C044 is left as this
            // method's result.
            ctx.R13 += 0xC;
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr + 4);
            uint tmp = NTRModern.ARM9.Memory.Read32(popAddr + 8);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddr, 3, false);
            ctx.R13 = popSp + 0xC;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
            // When the popped word still equals ret, control falls straight to the CPSR update; a
            // differing value turns the return into a jump.
            if ((tmp & ~(uint)0x1) != ret) {
                // A differing target inside this method's own span has no label to continue at, so
                // it throws JumpError; a target outside the span runs through IndirectJump and
                // then TailJump with ret.
                if ((tmp & ~(uint)0x1) - 33669210 < 26) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C058", 33669228, tmp); }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, ret);
            }
            // Bit 5 of CPSR is taken from bit 0 of the return address, so the caller continues in
            // the instruction set that the return address selects.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((tmp & 0x1) << 5), 255);
        }
        /// <summary>
        /// Reads R1 bits, most significant first, from a stream at R0: the word at R0 points to the
        /// next byte, the signed byte at R0+4 counts unread bits, and those bits are the low ones
        /// of the buffered byte at R0+5. The result comes back in R0, masked by 0xFF &gt;&gt; (8 -
        /// count), so at most 8 bits survive.
        /// </summary>
        public static void FUN_0201C074(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33669236);
            uint ret = ctx.R14;
            ret = ret & ~(uint)0x1;
            // A pending resume at one of the three inner points jumps straight to its label and
            // skips the prologue.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33669274)) { goto L_0201C090; }
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33669278)) { goto L_0201C098; }
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33669286)) { goto L_0201C0A4; }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669216, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33669248, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33669236);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33669236); }
            uint sp = ctx.R13;
            // R5 is among the saved registers because it carries the requested count across the
            // recursive call, whose own pop restores it.
            uint pushAddr = sp - 0x10;
            NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(pushAddr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(pushAddr + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(pushAddr + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddr, 4, true);
            ctx.R13 = sp - 0x10;
            // R5 keeps the requested count because R1 is reused for the available count.
            ctx.R5 = ctx.R1;
            ctx.R1 = 4;
            // The available count is sign-extended, so the test below is a signed comparison.
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 5);
            uint tmp = ctx.R1;
            uint tmp2 = ctx.R5;
            uint result = tmp - tmp2;
            ctx.N = (int)result < 0;
            ctx.V = (int)((tmp ^ tmp2) & (tmp ^ result)) < 0;
            // N == V after R1 - R5 means R1 >= R5 as signed numbers: enough bits are buffered, so
            // L_0201C098 extracts them without refilling.
            if (ctx.N == ctx.V) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669278, true);
            goto L_0201C098;
            }
            // Refill path, taken when the buffer holds fewer bits than requested.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33669248, 12, true);
            // The stored stream pointer is advanced by one before the new byte is read from its
            // old value, so each refill consumes exactly one byte.
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R4 = ctx.R2;
            ctx.R2 = ctx.R3 + 1;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R2);
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R3);
            // R1 becomes the bits still needed after the buffered ones, and the old buffer in R4
            // is shifted left by that amount to leave room for them below.
            tmp = ctx.R5;
            tmp2 = ctx.R1;
            result = tmp - tmp2;
            ctx.C = tmp >= tmp2;
            ctx.V = (int)((tmp ^ tmp2) & (tmp ^ result)) < 0;
            ctx.R1 = result;
            tmp = ctx.R4;
            tmp2 = ctx.R1 & 0xFF;
            result = LibRecomp.Shifter.LSL(tmp, tmp2);
            ctx.C = LibRecomp.Shifter.LSLCarry(tmp, tmp2, ctx.C);
            ctx.R4 = result;
            // The new byte becomes the buffer and the count is reset to 8 before recursing, so the
            // recursive read always takes the fast path.
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 5, (byte)ctx.R2);
            ctx.R2 = 8;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 4, (byte)ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669236, true);
            // Recursion on the same stream with R1 set to the bits still needed; the returned R0
            // supplies the low bits.
            ctx.R14 = 33669275;
            LibRecomp.ARM9.Recomp.PushActiveCall(33669274);
            Funcs.FUN_0201C074(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33669274)) { return; }
L_0201C090:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669248, 2, true);
            // Example: buffer 0xB5, 2 bits available, 5 requested. R4 = 0xB5 << 3 = 0x5A8; after a
            // refill with 0xC0 the recursion returns 0xC0 >> 5 = 6, giving 0x5AE, and the 0x1F
            // mask leaves 0x0E (old bits 01, then 110).
            ctx.R4 = ctx.R4 | ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669286, true);
            goto L_0201C0A4;
L_0201C098:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33669248, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33669280, 3, true);
            // R1 becomes the bits left after this read, and shifting the buffer right by it brings
            // the requested bits to the bottom; e.g. buffer 0xB5, 8 available, 3 requested: R1 =
            // 5, R4 = 5, and 5 is stored as the new count.
            ctx.R1 -= ctx.R5;
            tmp = ctx.R2;
            tmp2 = 0;
            result = tmp + tmp2;
            ctx.C = result < tmp;
            ctx.R4 = result;
            ctx.R4 = LibRecomp.Shifter.LSR(ctx.R4, ctx.R1 & 0xFF);
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 4, (byte)ctx.R1);
L_0201C0A4:
            NTRModern.ARM9.Scheduler.Cycles += 2 + LibRecomp.ARM9.CPUTiming.FetchCycles(33669280, 7, true);
            // Builds a mask of the low R5 bits as 0xFF shifted right by 8 - R5, e.g. 0x1F for 5,
            // 0xFF for 8 and 0 for 0; the arithmetic shift acts as a logical one because 0xFF is
            // positive.
            ctx.R0 = 8;
            ctx.R1 = 0xFF;
            tmp = ctx.R0;
            tmp2 = ctx.R5;
            result = tmp - tmp2;
            ctx.C = tmp >= tmp2;
            ctx.R0 = result;
            ctx.R1 = LibRecomp.Shifter.ASR(ctx.R1, ctx.R0 & 0xFF);
            tmp = ctx.R4;
            tmp2 = 0;
            result = tmp + tmp2;
            ctx.C = result < tmp;
            ctx.V = (int)((tmp ^ result) & (tmp2 ^ result)) < 0;
            ctx.R0 = result;
            result = ctx.R0 & ctx.R1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            // The pop restores R3, R4 and R5, so only R0 carries the result out.
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddr + 8);
            tmp = NTRModern.ARM9.Memory.Read32(popAddr + 12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = popSp + 0x10;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
            // A popped target equal to one of the inner points continues at that label; any other
            // target within the span starting at 33669238 throws JumpError.
            if ((tmp & ~(uint)0x1) != ret) {
                if ((tmp & ~(uint)0x1) == 33669278) { goto L_0201C098; }
                if ((tmp & ~(uint)0x1) == 33669286) { goto L_0201C0A4; }
                if ((tmp & ~(uint)0x1) - 33669238 < 62) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C074", 33669298, tmp); }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((tmp & 0x1) << 5), 255);
        }
        /// <summary>
        /// Reads a halfword through the pointer stored at R0, advances that stored pointer by 2 and
        /// returns the halfword in R0 with N and Z set from it; with no push, the return goes
        /// straight through R14.
        /// </summary>
        public static void FUN_0201C0B4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33669300);
            uint ret = ctx.R14;
            ret = ret & ~(uint)0x1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669280, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33669300);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33669300); }
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R1 + 2;
            // The pointer is written back, so the next call reads the following halfword.
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            uint tmp = ctx.R2;
            uint tmp2 = 0;
            uint result = tmp + tmp2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < tmp;
            ctx.V = (int)((tmp ^ result) & (tmp2 ^ result)) < 0;
            ctx.R0 = result;
            uint target = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~(uint)0x1) != ret) {
                if ((target & ~(uint)0x1) - 33669302 < 10) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C0B4", 33669310, target); }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, ret);
            }
            // Bit 5 of CPSR is taken from bit 0 of R14, as in the other returns.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 0x1) << 5), 255);
        }
        /// <summary>
        /// Returns 0 when R0 or R1 is zero. Otherwise it reads a tag byte at R0 and maps byte b to
        /// (2b + 0x1C) &amp; ~3: for tags 0x4A and 0x56, b is the byte at R1+0x17; for 0x4D, b is
        /// the byte at R1+0x18; any other tag returns 0.
        /// </summary>
        public static void FUN_0201C0C0(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33669312);
            uint ret = ctx.R14;
            ret = ret & ~(uint)0x1;
            // Each of the five inner points can be resumed directly; the order of these checks
            // does not matter since at most one can match.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33669320)) { goto L_0201C0C8; }
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33669324)) { goto L_0201C0D0; }
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33669340)) { goto L_0201C0F8; }
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33669352)) { goto L_0201C0EC; }
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33669364)) { goto L_0201C128; }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669312, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33669312);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33669312); }
            // R0 == 0 reaches the zero result; otherwise R1 == 0 also falls through to it, so both
            // values must be non-zero to reach the tag test.
            uint lhs = ctx.R0;
            uint rhs = 0;
            uint result = lhs - rhs;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669320, true);
            } else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669312, 2, true);
            lhs = ctx.R1;
            rhs = 0;
            result = lhs - rhs;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (!ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669324, true);
            goto L_0201C0D0;
            }
            }
L_0201C0C8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669312, 2, true);
            lhs = 0;
            ctx.N = (int)lhs < 0;
            ctx.Z = lhs == 0;
            ctx.R0 = lhs;
            uint tmp = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
            if ((tmp & ~(uint)0x1) != ret) {
                if ((tmp & ~(uint)0x1) <= 33669324) {
                    if ((tmp & ~(uint)0x1) == 33669320) { goto L_0201C0C8; }
                    if ((tmp & ~(uint)0x1) == 33669324) { goto L_0201C0D0; }
                } else {
                    if ((tmp & ~(uint)0x1) == 33669340) { goto L_0201C0F8; }
                    if ((tmp & ~(uint)0x1) == 33669352) { goto L_0201C0EC; }
                    if ((tmp & ~(uint)0x1) == 33669364) { goto L_0201C128; }
                }
                if ((tmp & ~(uint)0x1) - 33669314 < 54) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C0C0", 33669322, tmp); }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 0x1) << 5), 255);
            return;
L_0201C0D0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669312, 3, true);
            // R0 is replaced by the tag byte it points to, while R1 keeps the record pointer used
            // by both lookup blocks.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
            rhs = ctx.R0 - 0x4A;
            ctx.Z = rhs == 0;
            if (ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669352, true);
            goto L_0201C0EC;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669312, 2, true);
            lhs = ctx.R0 - 0x4D;
            ctx.Z = lhs == 0;
            // For tag 0x4D, leaving this if-else falls straight into L_0201C0F8.
            if (ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669340, true);
            } else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669312, 2, true);
            lhs = ctx.R0;
            rhs = 0x56;
            result = lhs - rhs;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669352, true);
            goto L_0201C0EC;
            }
            // Any tag other than 0x4A, 0x4D and 0x56 ends at L_0201C128.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669312, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33669364, true);
            goto L_0201C128;
            }
L_0201C0F8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669312, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33669344, 4, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 0x18);
            ctx.R1 = 3;
            // Example: byte 5 gives 10 + 0x1C = 38, and clearing the low two bits gives 36; every
            // result is a multiple of 4 no smaller than 28.
            ctx.R0 = ctx.R0 << 1;
            lhs = ctx.R0;
            rhs = 0x1C;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = ctx.R0 & ~ctx.R1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            tmp = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
            // A return target equal to one of the five inner points continues at that label; any
            // other target inside the span starting at 33669314 throws JumpError.
            if ((tmp & ~(uint)0x1) != ret) {
                if ((tmp & ~(uint)0x1) <= 33669324) {
                    if ((tmp & ~(uint)0x1) == 33669320) { goto L_0201C0C8; }
                    if ((tmp & ~(uint)0x1) == 33669324) { goto L_0201C0D0; }
                } else {
                    if ((tmp & ~(uint)0x1) == 33669340) { goto L_0201C0F8; }
                    if ((tmp & ~(uint)0x1) == 33669352) { goto L_0201C0EC; }
                    if ((tmp & ~(uint)0x1) == 33669364) { goto L_0201C128; }
                }
                if ((tmp & ~(uint)0x1) - 33669314 < 54) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C0C0", 33669350, tmp); }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 0x1) << 5), 255);
            return;
L_0201C0EC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669344, 6, true);
            // Same arithmetic as L_0201C0F8, applied to the byte at R1+0x17 instead of R1+0x18.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 0x17);
            ctx.R1 = 3;
            ctx.R0 = ctx.R0 << 1;
            lhs = ctx.R0;
            rhs = 0x1C;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = ctx.R0 & ~ctx.R1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            tmp = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
            if ((tmp & ~(uint)0x1) != ret) {
                if ((tmp & ~(uint)0x1) <= 33669324) {
                    if ((tmp & ~(uint)0x1) == 33669320) { goto L_0201C0C8; }
                    if ((tmp & ~(uint)0x1) == 33669324) { goto L_0201C0D0; }
                } else {
                    if ((tmp & ~(uint)0x1) == 33669340) { goto L_0201C0F8; }
                    if ((tmp & ~(uint)0x1) == 33669352) { goto L_0201C0EC; }
                    if ((tmp & ~(uint)0x1) == 33669364) { goto L_0201C128; }
                }
                if ((tmp & ~(uint)0x1) - 33669314 < 54) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C0C0", 33669362, tmp); }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 0x1) << 5), 255);
            return;
L_0201C128:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33669344, 2, true);
            // Result for an unrecognised tag; N and Z are set as for a zero value.
            lhs = 0;
            ctx.N = (int)lhs < 0;
            ctx.Z = lhs == 0;
            ctx.R0 = lhs;
            tmp = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
            if ((tmp & ~(uint)0x1) != ret) {
                if ((tmp & ~(uint)0x1) <= 33669324) {
                    if ((tmp & ~(uint)0x1) == 33669320) { goto L_0201C0C8; }
                    if ((tmp & ~(uint)0x1) == 33669324) { goto L_0201C0D0; }
                } else {
                    if ((tmp & ~(uint)0x1) == 33669340) { goto L_0201C0F8; }
                    if ((tmp & ~(uint)0x1) == 33669352) { goto L_0201C0EC; }
                }
                if ((tmp & ~(uint)0x1) == 33669364) { goto L_0201C128; }
                if ((tmp & ~(uint)0x1) - 33669314 < 54) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C0C0", 33669366, tmp); }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 0x1) << 5), 255);
        }
    }
}
