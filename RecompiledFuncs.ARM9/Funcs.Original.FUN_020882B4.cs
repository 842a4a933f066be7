/*
 * Runs one ARM9 Thumb routine against the emulated CPU context, memory and cycle scheduler. It
 * saves R4–R7 and LR, reserves a 172-byte frame, and then loops over a table of 176-byte entries
 * at 0x021A5EE8, starting at the index passed in R0, while a pass counter stays below 4. Each pass
 * reads a signed byte from an array at 0x0219F7F4+R1. A byte of -1 skips the pass. Otherwise the
 * entry at the current index is filled from a 112-byte record at 0x021A0BCC chosen by that byte,
 * and an entry four slots later is filled from a 598-byte record at 0x021A1B8C chosen by a byte
 * from 0x0219F804+R1. Loop state lives in stack slots rather than registers, because the second
 * half of a pass reuses R4–R7; every call can end the routine early while unwinding, and the final
 * pop either returns to the caller or branches to a label or an outside target.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020882B4(RecompContext ctx) {
            // Reports entry at this routine's own address: 34112180 is 0x020882B4, the same value
            // the first NoteBlock call receives.
            Recomp.NoteEntry(34112180u);
            // Caller's return address with bit 0 cleared, since bit 0 of R14 carries the Thumb
            // state; the epilogue compares each popped target, also masked, against this value to
            // recognise a normal return.
            uint returnAddress = ctx.R14 & ~1U;
            // With a resume pending, each TakePendingResume is tried with the address of one
            // label, and the first match jumps straight there, skipping the prologue; the frame
            // and the R13-relative slots must then already hold what that label expects. The list
            // holds block starts and the points just after each call, e.g. 34112364 is 0x0208836C,
            // the return point of the FUN_020C9EE4 call that precedes L4.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34112210u)) goto L0;
                if (Recomp.TakePendingResume(34112240u)) goto L1;
                if (Recomp.TakePendingResume(34112296u)) goto L2;
                if (Recomp.TakePendingResume(34112308u)) goto L3;
                if (Recomp.TakePendingResume(34112364u)) goto L4;
                if (Recomp.TakePendingResume(34112376u)) goto L5;
                if (Recomp.TakePendingResume(34112388u)) goto L6;
                if (Recomp.TakePendingResume(34112456u)) goto L7;
                if (Recomp.TakePendingResume(34112500u)) goto L8;
                if (Recomp.TakePendingResume(34112510u)) goto L9;
                if (Recomp.TakePendingResume(34112620u)) goto L10;
                if (Recomp.TakePendingResume(34112624u)) goto L11;
                if (Recomp.TakePendingResume(34112630u)) goto L12;
                if (Recomp.TakePendingResume(34112638u)) goto L13;
                if (Recomp.TakePendingResume(34112646u)) goto L14;
                if (Recomp.TakePendingResume(34112692u)) goto L15;
                if (Recomp.TakePendingResume(34112742u)) goto L16;
                if (Recomp.TakePendingResume(34112752u)) goto L17;
                if (Recomp.TakePendingResume(34112778u)) goto L18;
                if (Recomp.TakePendingResume(34112806u)) goto L19;
                if (Recomp.TakePendingResume(34112830u)) goto L20;
                if (Recomp.TakePendingResume(34112852u)) goto L21;
                if (Recomp.TakePendingResume(34112858u)) goto L22;
                if (Recomp.TakePendingResume(34112864u)) goto L23;
                if (Recomp.TakePendingResume(34112870u)) goto L24;
                if (Recomp.TakePendingResume(34112900u)) goto L25;
                if (Recomp.TakePendingResume(34112908u)) goto L26;
                if (Recomp.TakePendingResume(34112916u)) goto L27;
                if (Recomp.TakePendingResume(34112924u)) goto L28;
                if (Recomp.TakePendingResume(34112954u)) goto L29;
                if (Recomp.TakePendingResume(34112968u)) goto L30;
                if (Recomp.TakePendingResume(34113036u)) goto L31;
                if (Recomp.TakePendingResume(34113050u)) goto L32;
                if (Recomp.TakePendingResume(34113070u)) goto L33;
                if (Recomp.TakePendingResume(34113072u)) goto L34;
                if (Recomp.TakePendingResume(34113104u)) goto L35;
                if (Recomp.TakePendingResume(34113114u)) goto L36;
                if (Recomp.TakePendingResume(34113130u)) goto L37;
                if (Recomp.TakePendingResume(34113132u)) goto L38;
                if (Recomp.TakePendingResume(34113210u)) goto L39;
                if (Recomp.TakePendingResume(34113220u)) goto L40;
                if (Recomp.TakePendingResume(34113226u)) goto L41;
                if (Recomp.TakePendingResume(34113294u)) goto L42;
                if (Recomp.TakePendingResume(34113420u)) goto L43;
                if (Recomp.TakePendingResume(34113430u)) goto L44;
                if (Recomp.TakePendingResume(34113440u)) goto L45;
                if (Recomp.TakePendingResume(34113448u)) goto L46;
                if (Recomp.TakePendingResume(34113458u)) goto L47;
                if (Recomp.TakePendingResume(34113466u)) goto L48;
                if (Recomp.TakePendingResume(34113482u)) goto L49;
                if (Recomp.TakePendingResume(34113486u)) goto L50;
                if (Recomp.TakePendingResume(34113508u)) goto L51;
                if (Recomp.TakePendingResume(34113522u)) goto L52;
                if (Recomp.TakePendingResume(34113544u)) goto L53;
                if (Recomp.TakePendingResume(34113556u)) goto L54;
                if (Recomp.TakePendingResume(34113574u)) goto L55;
            }

            // Fetch cost is charged before the block runs; each FetchCycles call covers one
            // 32-byte-aligned span of addresses, e.g. 34112160 and 34112192 are 0x020882A0 and
            // 0x020882C0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112160u, 6, true) + CPUTiming.FetchCycles(34112192u, 9, true);
            Recomp.NoteBlock(ctx, 0x020882B4);
            // Once the accumulated cycle count reaches the scheduler's next event time,
            // HandleEvents runs before any of the block's memory effects; the same check opens
            // every loop head, so long loops still let events through.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020882B4);
            }
            // Emulates a push of R4–R7 and LR: five words are written below the current SP in
            // ascending register order, so the LR copy sits at the highest address, which is where
            // the epilogue later reads its branch target.
            var sp = ctx.R13;
            var newsp_0 = sp - 4 * 5;
            NTRModern.ARM9.Memory.Write32(newsp_0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(newsp_0 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(newsp_0 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(newsp_0 + 12, ctx.R7);
            NTRModern.ARM9.Memory.Write32(newsp_0 + 16, ctx.R14);
            // Subtracts the saving that CPUTiming computes for five consecutive stores starting at
            // the new SP.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(newsp_0, 5, true);
            // SP drops by the 20 pushed bytes and 172 more for locals. Slots used below: +0 and +4
            // outgoing stack arguments, +8 entry index, +12 third argument, +16 pass counter, +20
            // and +28 byte-array bases, +24 a word read from 0x020ECDC4, +32 companion index, +36
            // a pointer into the +104 buffer, and buffers at +40, +52, +104 and +156 handed to
            // callees.
            ctx.R13 = sp - 20;
            ctx.R13 = ctx.R13 - 172U;
            // The incoming R0 becomes the entry index for the first pass; L54 increments it with
            // the pass counter, so with R0 = 5 the passes use entries 5, 6, 7 and 8.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8U, ctx.R0);
            ctx.R0 = 0U;
            // Pass counter starts at 0; L54 ends the loop once it reaches 4.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16U, ctx.R0);
            // ReadWordCycles charges the cost of loading a constant word from the given address,
            // while the constant itself is assigned directly on the next line; the same pairing
            // recurs wherever a fixed address is loaded.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885E0u);
            ctx.R0 = 0x0219F7F4u;
            // The third argument is kept for the whole loop; its low byte goes to offset 14 of
            // every entry filled, current or companion.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12U, ctx.R2);
            // Base of a signed-byte array offset by the second argument R1; L0 indexes it by the
            // pass counter.
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885E4u);
            ctx.R0 = 0x020ECDC4u;
            // The word at 0x020ECDC4 is read once here; L15 stores its low halfword into an entry.
            ctx.R0 = Word(ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885E8u);
            ctx.R0 = 0x0219F804u;
            // Second signed-byte array base, offset by R1 the same way; L32 reads it by pass
            // counter to choose the companion's record.
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20U, ctx.R0);

        // Loop head, re-entered from L54 for each pass; R4 and R6 are rebuilt on every pass
        // because the second half of a pass overwrites both registers.
        L0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112192u, 7, true) + CPUTiming.FetchCycles(34112224u, 7, true);
            Recomp.NoteBlock(ctx, 0x020882D2);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020882D2);
            }
            ctx.R1 = Word(ctx.R13 + 28U);
            ctx.R0 = Word(ctx.R13 + 16U);
            ctx.R2 = 176U;
            // The sbyte cast sign-extends, so a byte of 0xFF yields 0xFFFFFFFF.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 8U);
            ctx.R2 = ctx.R1 * ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885ECu);
            ctx.R1 = 0x021A5EE8u;
            // Entry address = 0x021A5EE8 + index*176; e.g. index 2 gives 0x021A5EE8 + 352 =
            // 0x021A6048. The byte is then stored as the entry's halfword at +2.
            ctx.R4 = ctx.R1 + ctx.R2;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 2U, (ushort)ctx.R0);
            ctx.R1 = 2U;
            ctx.R2 = SignedHalfword(ctx.R4 + ctx.R1);
            // R1 = 2 - 3 wraps to 0xFFFFFFFF, i.e. -1, so the test asks whether the stored value
            // reads back as -1; if so, the pass skips all filling and goes straight to the counter
            // update in L54.
            ctx.R1 = ctx.R1 - 3U;
            ctx.Z = ctx.R2 == ctx.R1;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112240u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112224u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113556u, true);
                goto L54;
            }

        // Fills the current entry from a 112-byte record selected by the stored value; R6 keeps
        // that record pointer until L49 reuses the register.
        L1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112224u, 8, true) + CPUTiming.FetchCycles(34112256u, 16, true) + CPUTiming.FetchCycles(34112288u, 4, true);
            ctx.R1 = 112U;
            // Record offset = value*112; with value 3, R6 becomes 0x021A0BCC + 336 = 0x021A0D1C.
            ctx.R1 = ctx.R0 * ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885F0u);
            ctx.R0 = 0x021A0BCCu;
            ctx.R2 = Word(ctx.R13 + 8U);
            ctx.R6 = ctx.R0 + ctx.R1;
            ctx.R0 = 1U;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 6U, (byte)ctx.R0);
            ctx.R1 = 0U;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 13U, (byte)ctx.R1);
            ctx.R0 = Word(ctx.R13 + 12U);
            ctx.R3 = ctx.R2 << 2;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 14U, (byte)ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 14U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885F4u);
            ctx.R2 = 0x021A5D3Cu;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8U, ctx.R0);
            // The record's byte at +14 is stored twice: in the entry's word at +8 and in a
            // parallel word array at 0x021A5D3C indexed by entry index (R3 = index*4).
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R3, ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 12U);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 15U, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 16U, (byte)ctx.R1);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 17U, (byte)ctx.R1);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 18U, (ushort)ctx.R1);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 24U, (byte)ctx.R1);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 25U, (byte)ctx.R1);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 26U, (byte)ctx.R1);
            // R1 is 0 here, so R0 becomes 0xFFFFFFFF and +27 receives 0xFF.
            ctx.R0 = ctx.R1 - 1;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 27U, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 58U, (ushort)ctx.R1);
            // R0 and R1 are both 0 going into the loops: R1 counts the L2 loop, and R0 (still 0)
            // then counts the L3 loop.
            ctx.R0 = ctx.R1;

        // Clears bytes +29 to +32 of the entry while R1 runs 0..3.
        L2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112288u, 5, true);
            Recomp.NoteBlock(ctx, 0x02088328);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02088328);
            }
            ctx.R2 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 + 1U;
            NTRModern.ARM9.Memory.Write8(ctx.R2 + 29U, (byte)ctx.R0);
            // N and V reproduce a signed compare with 4; N != V means R1 < 4 as signed integers,
            // so the loop repeats until R1 reaches 4. Every counted loop below uses the same test.
            uint diffL2 = ctx.R1 - 4U;
            ctx.N = (int)diffL2 < 0;
            ctx.V = (int)((ctx.R1 ^ 4U) & (ctx.R1 ^ diffL2)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112296u, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112288u, 1, true);
            // R5 = 0 is the zero source for L3 and is also the value stored at +76 when
            // FUN_020C9EE4 returns nonzero.
            ctx.R5 = 0U;

        // R0 runs 0..2, clearing halfwords at +34, +36 and +38 and bytes at +40, +41 and +42.
        L3:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112288u, 6, true) + CPUTiming.FetchCycles(34112320u, 3, true);
            Recomp.NoteBlock(ctx, 0x02088334);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02088334);
            }
            ctx.R1 = ctx.R0 << 1;
            ctx.R1 = ctx.R4 + ctx.R1;
            NTRModern.ARM9.Memory.Write16(ctx.R1 + 34U, (ushort)ctx.R5);
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R1 = ctx.R1 + 40U;
            ctx.R0 = ctx.R0 + 1U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R5);
            uint diffL3 = ctx.R0 - 3U;
            ctx.N = (int)diffL3 < 0;
            ctx.V = (int)((ctx.R0 ^ 3U) & (ctx.R0 ^ diffL3)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112308u, true);
                goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112320u, 13, true) + CPUTiming.FetchCycles(34112352u, 6, true);
            // Copies record halfwords +16, +24 and +26 to entry +70, +72 and +74, and clears byte
            // +68.
            ctx.R1 = Halfword(ctx.R6 + 16U);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 70U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 68U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R5);
            ctx.R0 = ctx.R4;
            ctx.R1 = Halfword(ctx.R6 + 24U);
            ctx.R0 = ctx.R0 + 72U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R1 = Halfword(ctx.R6 + 26U);
            ctx.R0 = ctx.R0 + 74U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // Calls FUN_020C9EE4 with R0 = 25 and R1 = 0. R14 gets the return point with bit 0
            // set, and the call is bracketed by PushActiveCall and PopActiveCall. If an unwind is
            // in progress that cannot resume at 0x0208836C, the routine returns at once without
            // the epilogue; every later call follows this pattern.
            ctx.R0 = 25U;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 0x0208836Du;
            Recomp.PushActiveCall(0x0208836C);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208836C)) {
                return;
            }

        L4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112352u, 2, true);
            // A nonzero result stores 0 (R5) at +76; a zero result goes to L5, which copies record
            // halfword +90 into +76 instead.
            ctx.Z = ctx.R0 == 0U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112376u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112352u, 4, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 76U;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112388u, true);
                goto L6;
            }

        L5:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112352u, 4, true) + CPUTiming.FetchCycles(34112384u, 2, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 90U;
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 76U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);

        L6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112384u, 14, true) + CPUTiming.FetchCycles(34112416u, 16, true) + CPUTiming.FetchCycles(34112448u, 4, true);
            // Copies record halfwords +92, +34 (twice, to +80 and +82) and +94 into the entry, and
            // sets fixed values: byte +86 = 80, halfword +88 = 0, byte +92 = 0, halfword +172 = 0.
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 92U;
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 78U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R1 = Halfword(ctx.R6 + 34U);
            ctx.R0 = ctx.R0 + 80U;
            ctx.R2 = 0U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 82U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 94U;
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 84U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R1 = 80U;
            ctx.R0 = ctx.R0 + 86U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 88U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 92U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R2);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            // R3 = 98 is the record offset of the seven-halfword block copied by L7, and R2 = 0 is
            // its counter.
            ctx.R3 = 98U;

        L7:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112448u, 9, true);
            Recomp.NoteBlock(ctx, 0x020883C8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020883C8);
            }
            // Copies record halfwords +98..+110 to entry +94..+106 while R2 runs 0..6; e.g. R2 = 3
            // copies record +104 to entry +100.
            ctx.R1 = ctx.R2 << 1;
            ctx.R0 = ctx.R6 + ctx.R1;
            ctx.R0 = SignedHalfword(ctx.R0 + ctx.R3);
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 + 94U;
            ctx.R2 = ctx.R2 + 1U;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            uint diffL7 = ctx.R2 - 7U;
            ctx.N = (int)diffL7 < 0;
            ctx.V = (int)((ctx.R2 ^ 7U) & (ctx.R2 ^ diffL7)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112456u, true);
                goto L7;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112448u, 3, true) + CPUTiming.FetchCycles(34112480u, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 100U;
            ctx.R0 = ctx.R0 + 60U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            // Byte +15 was copied from record +12 in L1. When it is 15, L8 sets +110 = 1 and
            // passes 3 on to +67; otherwise +110 gets 0xFF (100 - 101) and +67 gets 0.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 15U);
            ctx.Z = ctx.R0 == 15U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112500u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112480u, 6, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R1 - 101U;
                ctx.R0 = ctx.R0 + 110U;
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
                ctx.R1 = 0U;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112510u, true);
                goto L9;
            }

        L8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112480u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 1U;
            ctx.R0 = ctx.R0 + 110U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R1 = 3U;

        // Stores the chosen byte at +67 and clears a run of bytes and halfwords between +111 and
        // +168; +63 gets 0xFF (0 - 1) and +69 gets 0.
        L9:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112480u, 1, true) + CPUTiming.FetchCycles(34112512u, 16, true) + CPUTiming.FetchCycles(34112544u, 16, true) + CPUTiming.FetchCycles(34112576u, 15, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 67U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R1 = ctx.R4;
            ctx.R0 = 0U;
            ctx.R1 = ctx.R1 + 111U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 154U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 155U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 157U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 158U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 159U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 160U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 162U;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 164U;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 166U;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 168U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R0 - 1;
            ctx.R1 = ctx.R1 + 63U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R2);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 69U;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            // Record halfword +56 is compared with 534, 538 and 539. 534 sets bit 7 (128) of the
            // entry's word at +8 via L10 and L11, 539 sets bit 8 (256) via L12 and L11, 538 sets
            // byte +158 = 1 via L13, and any other value goes straight to L14.
            ctx.R2 = Halfword(ctx.R6 + 56U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885F8u);
            ctx.R1 = 534U;
            ctx.Z = ctx.R2 == ctx.R1;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112620u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112576u, 1, true) + CPUTiming.FetchCycles(34112608u, 2, true);
                ctx.R0 = ctx.R1 + 4U;
                ctx.Z = ctx.R2 == ctx.R0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112638u, true);
                    goto L13;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112608u, 3, true);
                ctx.R0 = ctx.R1 + 5U;
                ctx.Z = ctx.R2 == ctx.R0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112630u, true);
                    goto L12;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112608u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112646u, true);
                goto L14;
            }

        L10:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112608u, 2, true);
            ctx.R1 = Word(ctx.R4 + 8U);
            ctx.R0 = 128U;

        L11:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112608u, 3, true);
            Recomp.NoteBlock(ctx, 0x02088470);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02088470);
            }
            // Shared OR step: R0 holds the bit (128 from L10 or 256 from L12) and R1 the word at
            // +8, so the other bits are kept.
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112646u, true);
            goto L14;

        L12:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112608u, 4, true);
            ctx.R0 = 1U;
            ctx.R1 = Word(ctx.R4 + 8U);
            ctx.R0 = ctx.R0 << 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112624u, true);
            goto L11;

        L13:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112608u, 1, true) + CPUTiming.FetchCycles(34112640u, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 1U;
            ctx.R0 = ctx.R0 + 158U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);

        L14:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112640u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885FCu);
            // Reads the signed byte at 0x021A5C98 + 2 and subtracts 9. The unsigned test against
            // 10 sends any result above 10 to L20, so only bytes 9 to 19 use the jump table; a
            // negative byte also lands in L20, e.g. -1 - 9 = 0xFFFFFFF6. R0 = 2 stays set for the
            // table targets, which read the entry's value at R4 + 2.
            ctx.R1 = 0x021A5C98u;
            ctx.R0 = 2U;
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 - 9U;
            ctx.Z = ctx.R1 == 10U;
            ctx.C = ctx.R1 >= 10U;
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112830u, true);
                goto L20;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112640u, 6, true);
            // Table lookup: a signed halfword at 0x0208849E + 2*(byte - 9) is added to 0x020884A0
            // to form the target; e.g. byte 12 reads the halfword at 0x020884A4.
            ctx.R1 = ctx.R1 + ctx.R1;
            ctx.R1 = ctx.R1 + 0x02088498u;
            ctx.R1 = Halfword(ctx.R1 + 6U);
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            uint tableTarget = 0x020884A0u + ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
            switch (tableTarget & ~1U) {
            case 34112692U: goto L15;
            case 34112742U: goto L16;
            case 34112752U: goto L17;
            case 34112830U: goto L20;
            }
            // The switch above maps the four targets this routine has labels for; any other
            // computed target throws SwitchError with the routine name and the table's address.
            throw Recomp.SwitchError("FUN_020882B4", 0x0208849Cu, tableTarget);

        L15:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112672u, 6, true) + CPUTiming.FetchCycles(34112704u, 3, true);
            // Reloads the entry's value (signed halfword at +2, times 112) and reads byte +13 of
            // that record. Only a value of 7 sets halfword +34 from the word saved at R13+24, byte
            // +40 = 8, byte +168 = 21 and bit 30 of the word at +8 (1 << 30); either way control
            // continues at L22.
            ctx.R1 = SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = 112U;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R0 * ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885F0u);
            ctx.R0 = 0x021A0BCCu;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 13U);
            uint diffL15 = ctx.R0 - 7U;
            ctx.N = (int)diffL15 < 0;
            ctx.Z = diffL15 == 0U;
            ctx.C = ctx.R0 >= 7U;
            ctx.V = (int)((ctx.R0 ^ 7U) & (ctx.R0 ^ diffL15)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112858u, true);
                goto L22;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112704u, 13, true) + CPUTiming.FetchCycles(34112736u, 3, true);
            ctx.R0 = Word(ctx.R13 + 24U);
            ctx.R1 = 8U;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 34U, (ushort)ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 40U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R1 = 21U;
            uint sumL15 = ctx.R0 + 168U;
            ctx.V = (int)((ctx.R0 ^ sumL15) & (168U ^ sumL15)) < 0;
            ctx.R0 = sumL15;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = 1U;
            ctx.R1 = Word(ctx.R4 + 8U);
            ctx.C = (ctx.R0 & 4U) != 0U;
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112858u, true);
            goto L22;

        L16:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112736u, 3, true);
            // Signed compare of the entry's value with 32: values below 32 go to L22, and values
            // of 32 and above store 8 at +110 through L21.
            ctx.R0 = SignedHalfword(ctx.R4 + ctx.R0);
            uint diffL16 = ctx.R0 - 32U;
            ctx.N = (int)diffL16 < 0;
            ctx.Z = diffL16 == 0U;
            ctx.C = ctx.R0 >= 32U;
            ctx.V = (int)((ctx.R0 ^ 32U) & (ctx.R0 ^ diffL16)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112858u, true);
                goto L22;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112736u, 2, true);
            ctx.R1 = 8U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112852u, true);
            goto L21;

        L17:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112736u, 8, true) + CPUTiming.FetchCycles(34112768u, 1, true);
            // L17, L18 and L19 each reload the record's byte +13 and test it in turn: 50 stores 10
            // at +110, 51 stores 11, and 52 stores 12 through L21; failing the last test at 52
            // jumps to L22.
            ctx.R1 = SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = 112U;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R0 * ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885F0u);
            ctx.R0 = 0x021A0BCCu;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 13U);
            ctx.Z = ctx.R0 == 50U;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112778u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112768u, 4, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = 10U;
                ctx.R0 = ctx.R0 + 110U;
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            }

        L18:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112768u, 10, true);
            ctx.R0 = 2U;
            ctx.R1 = SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = 112U;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R0 * ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885F0u);
            ctx.R0 = 0x021A0BCCu;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 13U);
            ctx.Z = ctx.R0 == 51U;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112806u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112768u, 1, true) + CPUTiming.FetchCycles(34112800u, 3, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = 11U;
                ctx.R0 = ctx.R0 + 110U;
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            }

        L19:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112800u, 10, true);
            ctx.R0 = 2U;
            ctx.R1 = SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = 112U;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R0 * ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885F0u);
            ctx.R0 = 0x021A0BCCu;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 13U);
            uint diffL19 = ctx.R0 - 52U;
            ctx.N = (int)diffL19 < 0;
            ctx.Z = diffL19 == 0U;
            ctx.C = ctx.R0 >= 52U;
            ctx.V = (int)((ctx.R0 ^ 52U) & (ctx.R0 ^ diffL19)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112858u, true);
                goto L22;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112800u, 2, true);
            ctx.R1 = 12U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112852u, true);
            goto L21;

        // Reached both from out-of-range table indices and as a table target: a record byte +13 of
        // 55 stores 9 at +110, and anything else goes to L22.
        L20:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112800u, 1, true) + CPUTiming.FetchCycles(34112832u, 9, true);
            ctx.R0 = 2U;
            ctx.R1 = SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = 112U;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R0 * ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885F0u);
            ctx.R0 = 0x021A0BCCu;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 13U);
            uint diffL20 = ctx.R0 - 55U;
            ctx.N = (int)diffL20 < 0;
            ctx.Z = diffL20 == 0U;
            ctx.C = ctx.R0 >= 55U;
            ctx.V = (int)((ctx.R0 ^ 55U) & (ctx.R0 ^ diffL20)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112858u, true);
                goto L22;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112832u, 1, true);
            ctx.R1 = 9U;

        L21:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112832u, 3, true);
            // Common store of the chosen byte to entry +110: 8 from L16, 12 from L19 or 9 from
            // L20. The values 10 and 11 are written directly in L17 and L18.
            ctx.R0 = ctx.R4;
            uint sumL21 = ctx.R0 + 110U;
            ctx.N = (int)sumL21 < 0;
            ctx.Z = sumL21 == 0U;
            ctx.C = sumL21 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ sumL21) & (110U ^ sumL21)) < 0;
            ctx.R0 = sumL21;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);

        L22:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112832u, 3, true);
            // Calls FUN_020874EC with the current entry index, then FUN_02098988 with the entry's
            // byte at +0. The latter's R0 result is kept in R5 and passed as R0 to the calls that
            // follow.
            ctx.R0 = Word(ctx.R13 + 8U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34108652u, true);
            ctx.R14 = 0x02088561u;
            Recomp.PushActiveCall(0x02088560);
            Funcs.FUN_020874EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088560)) {
                return;
            }

        L23:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112864u, 3, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34179464u, true);
            ctx.R14 = 0x02088567u;
            Recomp.PushActiveCall(0x02088566);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088566)) {
                return;
            }

        L24:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112864u, 6, true);
            // Tests the entry's word at +8: bit 0 set runs the first call group and then skips to
            // L30; otherwise bit 31 set runs the second group in L28; with neither bit set,
            // control goes to L30.
            ctx.R1 = Word(ctx.R4 + 8U);
            ctx.R3 = 1U;
            ctx.R2 = ctx.R1;
            ctx.V = false;
            ctx.R5 = ctx.R0;
            ctx.Z = (ctx.R2 & ctx.R3) == 0U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112924u, true);
                goto L28;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112864u, 7, true) + CPUTiming.FetchCycles(34112896u, 2, true);
            ctx.R1 = 0U;
            // Outgoing stack arguments for FUN_020A3B2C: 0 at R13+0 and 1 (R3) at R13+4. The
            // registers carry R0 = the R5 result, R1 = 2, R2 = 0 and R3 = 2 << 11 = 4096; R7 = 2
            // is kept for L27.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R7 = 2U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R3);
            ctx.R1 = 2U;
            ctx.R2 = 0U;
            ctx.C = (ctx.R7 & 0x200000U) != 0U;
            ctx.R3 = ctx.R7 << 11;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34224940u, true);
            ctx.R14 = 0x02088585u;
            Recomp.PushActiveCall(0x02088584);
            Funcs.FUN_020A3B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088584)) {
                return;
            }

        L25:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112896u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088600u);
            // FUN_020C4A2C and then FUN_020C4B1C run on the same R5 value with R1 = 0x02107524 and
            // 0x0210752C respectively, before L27 uses R7.
            ctx.R1 = 0x02107524u;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34359852u, true);
            ctx.R14 = 0x0208858Du;
            Recomp.PushActiveCall(0x0208858C);
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208858C)) {
                return;
            }

        L26:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112896u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088604u);
            ctx.R1 = 0x0210752Cu;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34360092u, true);
            ctx.R14 = 0x02088595u;
            Recomp.PushActiveCall(0x02088594);
            Funcs.FUN_020C4B1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088594)) {
                return;
            }

        L27:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112896u, 4, true);
            // Read-modify-write that ORs R7 (2) into the word at R5 + 104, setting bit 1 and
            // keeping the other bits.
            ctx.R0 = Word(ctx.R5 + 104U);
            ctx.R0 = ctx.R0 | ctx.R7;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 104U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112968u, true);
            goto L30;

        L28:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112896u, 2, true) + CPUTiming.FetchCycles(34112928u, 2, true);
            // Bit 31 test: R2 = 2 << 30 = 0x80000000.
            ctx.R2 = 2U;
            ctx.R2 = ctx.R2 << 30;
            ctx.Z = (ctx.R1 & ctx.R2) == 0U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112968u, true);
                goto L30;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112928u, 11, true);
            ctx.R1 = 0U;
            // Second group: the same stack arguments (0 and R3, still 1), with R1 = 72, R2 = 0 and
            // R3 = 0x80000000 >> 19 = 4096, so it differs from the bit-0 group only in R1. R7 = 72
            // is then stored as a halfword at R5 + 150 in L29, before FUN_020C4A2C runs with R1 =
            // 0x02107528.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R3);
            ctx.R3 = 2U;
            ctx.R3 = ctx.R3 << 30;
            ctx.R1 = 72U;
            ctx.R2 = 0U;
            ctx.C = (ctx.R3 & 0x40000U) != 0U;
            ctx.R3 = ctx.R3 >> 19;
            ctx.N = false;
            ctx.Z = false;
            ctx.R7 = 72U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34224940u, true);
            ctx.R14 = 0x020885BBu;
            Recomp.PushActiveCall(0x020885BA);
            Funcs.FUN_020A3B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020885BA)) {
                return;
            }

        L29:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112928u, 3, true) + CPUTiming.FetchCycles(34112960u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 150U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088608u);
            ctx.R1 = 0x02107528u;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34359852u, true);
            ctx.R14 = 0x020885C9u;
            Recomp.PushActiveCall(0x020885C8);
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020885C8)) {
                return;
            }

        L30:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112960u, 8, true);
            // Companion index = entry index + 4, saved at R13+32 for the rest of the pass, and
            // byte +12 of the current entry is cleared. For a pass counter signed below 3, L31
            // first resets the companion: halfword +2 = -1 (176 - 177) and byte +6 = 0. Pass 3
            // skips that reset.
            ctx.R0 = Word(ctx.R13 + 8U);
            ctx.R3 = 0U;
            ctx.R0 = ctx.R0 + 4U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32U, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 16U);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 12U, (byte)ctx.R3);
            uint diffL30 = ctx.R0 - 3U;
            ctx.N = (int)diffL30 < 0;
            ctx.V = (int)((ctx.R0 ^ 3U) & (ctx.R0 ^ diffL30)) < 0;
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113050u, true);
                goto L32;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34112960u, 3, true);
            ctx.R0 = Word(ctx.R13 + 32U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020885ECu);
            ctx.R5 = 0x021A5EE8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113036u, true);

        L31:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113024u, 7, true);
            ctx.R1 = 176U;
            ctx.R2 = ctx.R0;
            // Companion entry address = 0x021A5EE8 + (index+4)*176, which is 704 bytes past the
            // current entry.
            ctx.R2 = ctx.R1 * ctx.R2;
            ctx.R0 = ctx.R5 + ctx.R2;
            ctx.R1 = ctx.R1 - 177U;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 2U, (ushort)ctx.R1);
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 6U, (byte)ctx.R3);

        L32:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113024u, 3, true);
            // The companion is filled only when the current entry's byte +15 is not 15 and the
            // signed byte from the R13+20 array at the pass counter is not -1 (R0 = ~0). Otherwise
            // L33 jumps to the counter update, and on passes 0–2 the companion keeps the -1 that
            // L31 wrote.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 15U);
            ctx.Z = ctx.R0 == 15U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113070u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113056u, 7, true);
                ctx.R1 = Word(ctx.R13 + 20U);
                ctx.R0 = Word(ctx.R13 + 16U);
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R0 = 0U;
                ctx.R0 = ~ctx.R0;
                ctx.Z = ctx.R1 == ctx.R0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113072u, true);
                    goto L34;
                }
            }

        L33:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113056u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113556u, true);
            goto L54;

        L34:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113056u, 8, true) + CPUTiming.FetchCycles(34113088u, 8, true);
            // R7 = 0x021A1B8C + byte*598 selects a 598-byte record; e.g. byte 2 gives 0x021A1B8C +
            // 1196 = 0x021A2038. R5 becomes the companion entry, which records the byte at +2 and
            // 1 at +6.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208862Cu);
            ctx.R0 = 598U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088630u);
            ctx.R2 = 0x021A1B8Cu;
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R7 = ctx.R2 + ctx.R0;
            ctx.R2 = Word(ctx.R13 + 32U);
            ctx.R0 = 176U;
            ctx.R0 = ctx.R2 * ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088634u);
            ctx.R2 = 0x021A5EE8u;
            uint sumL34 = ctx.R2 + ctx.R0;
            ctx.C = sumL34 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ sumL34) & (ctx.R0 ^ sumL34)) < 0;
            ctx.R5 = sumL34;
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 2U, (ushort)ctx.R1);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1U;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 6U, (byte)ctx.R0);
            // FUN_0203C8C0 receives the frame buffer at R13+156 and record halfword +20;
            // FUN_02075FE4 then gets R0 = R13+104 and that same R13+156 buffer as R1.
            ctx.R1 = Halfword(ctx.R7 + 20U);
            ctx.R0 = ctx.R13 + 156U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 0x02088651u;
            Recomp.PushActiveCall(0x02088650);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088650)) {
                return;
            }

        L35:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113088u, 5, true);
            // Saves R13+104 at R13+36; L36 advances the saved pointer by 46, writes it back, and
            // reads the byte at R13+150.
            ctx.R0 = ctx.R13 + 104U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36U, ctx.R0);
            ctx.R1 = ctx.R13 + 156U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34037732u, true);
            ctx.R14 = 0x0208865Bu;
            Recomp.PushActiveCall(0x0208865A);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208865A)) {
                return;
            }

        L36:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113088u, 3, true) + CPUTiming.FetchCycles(34113120u, 3, true);
            ctx.R0 = Word(ctx.R13 + 36U);
            ctx.R0 = ctx.R0 + 46U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36U, ctx.R0);
            // Maps the byte at R13+150 to a value: 2 gives 1 (L37), and any other value gives 2.
            // L38 stores the result at companion +13 and at the current entry's +12.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
            ctx.Z = ctx.R0 == 2U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113130u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113120u, 2, true);
                ctx.R0 = 2U;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113132u, true);
                goto L38;
            }

        L37:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113120u, 1, true);
            ctx.R0 = 1U;

        L38:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113120u, 10, true) + CPUTiming.FetchCycles(34113152u, 16, true) + CPUTiming.FetchCycles(34113184u, 13, true);
            // Fills the companion much as L1 and L6 fill the current entry: +14 from the third
            // argument, word +8 from record byte +16, +15 from the first record's byte +12 (R6),
            // cleared fields, +27 = 0xFF, +67 = 12, +70 = 0, +68 = 6, and +72 from record halfword
            // +18.
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 13U, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 12U, (byte)ctx.R0);
            ctx.R0 = Word(ctx.R13 + 12U);
            ctx.R1 = 12U;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 14U, (byte)ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 16U);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 8U, ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 12U);
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 15U, (byte)ctx.R0);
            ctx.R0 = 0U;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 16U, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 17U, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 18U, (ushort)ctx.R0);
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 24U, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 25U, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 26U, (byte)ctx.R0);
            ctx.R0 = ctx.R0 - 1U;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 27U, (byte)ctx.R0);
            ctx.R0 = 0U;
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 58U, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 67U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 70U;
            ctx.R0 = 0U;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 6U;
            ctx.R0 = ctx.R0 + 68U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R1 = Halfword(ctx.R7 + 18U);
            ctx.R0 = ctx.R0 + 72U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.C = false;
            ctx.V = false;
            // Calls FUN_02076A18 with R0 = the 598-byte record and R1 = 2. A negative result
            // stores 0 at companion +74 (L40); otherwise the result's low halfword is stored
            // there.
            ctx.R0 = ctx.R7;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 2U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34040344u, true);
            ctx.R14 = 0x020886BBu;
            Recomp.PushActiveCall(0x020886BA);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020886BA)) {
                return;
            }

        L39:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113184u, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.V = false;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113220u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113184u, 1, true) + CPUTiming.FetchCycles(34113216u, 2, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 74U;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113226u, true);
                goto L41;
            }

        L40:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113216u, 3, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 74U;
            ctx.R0 = 0U;

        L41:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113216u, 11, true) + CPUTiming.FetchCycles(34113248u, 16, true) + CPUTiming.FetchCycles(34113280u, 7, true);
            // Shared store to +74. Then companion +76 = 0, +78 from record halfword +30, +80 and
            // +82 from the first record's halfword +36, +84 = 0, +86 = 80, +88 = 0, +92 = 0 and
            // +172 = 0.
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R2 = 0U;
            ctx.R0 = ctx.R0 + 76U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R1 = Halfword(ctx.R7 + 30U);
            ctx.R0 = ctx.R0 + 78U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088638u);
            // 798 = 4*176 + 94, so R4 + 798 in L42 is the companion's offset +94: the loop writes
            // 100 into the same seven halfwords (+94..+106) that L7 copied into the current entry.
            ctx.R3 = 798U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R0 = Halfword(ctx.R6 + 36U);
            ctx.R1 = ctx.R1 + 80U;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 82U;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 84U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R1 = 80U;
            ctx.R0 = ctx.R0 + 86U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 88U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 92U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = 100U;

        L42:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113280u, 6, true);
            Recomp.NoteBlock(ctx, 0x0208870E);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0208870E);
            }
            // R2 runs 0..6; e.g. R2 = 2 writes 100 at R4 + 4 + 798, the companion's +98.
            ctx.R1 = ctx.R2 << 1;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R2 = ctx.R2 + 1U;
            NTRModern.ARM9.Memory.Write16(ctx.R1 + ctx.R3, (ushort)ctx.R0);
            uint diffL42 = ctx.R2 - 7U;
            ctx.N = (int)diffL42 < 0;
            ctx.V = (int)((ctx.R2 ^ 7U) & (ctx.R2 ^ diffL42)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113294u, true);
                goto L42;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113280u, 3, true) + CPUTiming.FetchCycles(34113312u, 16, true) + CPUTiming.FetchCycles(34113344u, 16, true) + CPUTiming.FetchCycles(34113376u, 16, true) + CPUTiming.FetchCycles(34113408u, 6, true);
            // More companion fields: halfword +104 = 0, +100 = 150, byte +60 = 20, +110 = 1, plus
            // the same clears as L9. R0 = 1 - 2 = 0xFFFFFFFF puts 0xFF at +63, and after that
            // write R5 no longer points at the entry.
            ctx.R0 = ctx.R5;
            ctx.R1 = 0U;
            ctx.R0 = ctx.R0 + 104U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R2 = 150U;
            ctx.R0 = ctx.R0 + 100U;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R2 = 20U;
            ctx.R0 = ctx.R0 + 60U;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R2);
            ctx.R2 = ctx.R5;
            ctx.R0 = 1U;
            ctx.R2 = ctx.R2 + 110U;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R0);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 111U;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 154U;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 155U;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 157U;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 158U;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 159U;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 160U;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 162U;
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 164U;
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 166U;
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R1);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 168U;
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R1);
            ctx.R0 = ctx.R0 - 2U;
            ctx.R5 = ctx.R5 + 63U;
            NTRModern.ARM9.Memory.Write8(ctx.R5, (byte)ctx.R0);
            // From here R5 holds R13+156, the buffer passed to each FUN_0203C8C0 call.
            // FUN_0203C8C0 runs again with record halfword +20, and then FUN_02075FE4 with R0 =
            // R13+52 and R1 = that buffer.
            ctx.R5 = ctx.R13 + 156U;
            ctx.R1 = Halfword(ctx.R7 + 20U);
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 0x0208878Du;
            Recomp.PushActiveCall(0x0208878C);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208878C)) {
                return;
            }

        L43:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113408u, 5, true);
            ctx.R4 = ctx.R13 + 52U;
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34037732u, true);
            ctx.R14 = 0x02088797u;
            Recomp.PushActiveCall(0x02088796);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088796)) {
                return;
            }

        L44:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113408u, 5, true);
            // R4 = R13+52+51 = R13+103; the byte there goes to FUN_020880AC together with the
            // companion index.
            uint sumL44 = ctx.R4 + 51U;
            ctx.N = (int)sumL44 < 0;
            ctx.Z = sumL44 == 0U;
            ctx.C = sumL44 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ sumL44) & (51U ^ sumL44)) < 0;
            ctx.R4 = sumL44;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4);
            ctx.R1 = Word(ctx.R13 + 32U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34111660u, true);
            ctx.R14 = 0x020887A1u;
            Recomp.PushActiveCall(0x020887A0);
            Funcs.FUN_020880AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020887A0)) {
                return;
            }

        L45:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113440u, 4, true);
            // Repeats that sequence with record halfword +40: FUN_0203C8C0 on R13+156, then
            // FUN_02075F7C with R0 = R13+40, and the byte at R13+40+10 = R13+50 is passed to
            // FUN_020880AC with the companion index.
            ctx.R1 = Halfword(ctx.R7 + 40U);
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 0x020887A9u;
            Recomp.PushActiveCall(0x020887A8);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020887A8)) {
                return;
            }

        L46:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113440u, 5, true);
            ctx.R4 = ctx.R13 + 40U;
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34037628u, true);
            ctx.R14 = 0x020887B3u;
            Recomp.PushActiveCall(0x020887B2);
            Funcs.FUN_02075F7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020887B2)) {
                return;
            }

        L47:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113440u, 4, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 10U);
            ctx.R1 = Word(ctx.R13 + 32U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34111660u, true);
            ctx.R14 = 0x020887BBu;
            Recomp.PushActiveCall(0x020887BA);
            Funcs.FUN_020880AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020887BA)) {
                return;
            }

        L48:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113440u, 3, true) + CPUTiming.FetchCycles(34113472u, 2, true);
            // Offset 147 << 2 = 588. A nonzero record halfword at +588 is passed with the
            // companion index to FUN_020881B0; zero skips the call.
            ctx.R0 = 147U;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = Halfword(ctx.R7 + ctx.R0);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113482u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113472u, 3, true);
                ctx.R1 = Word(ctx.R13 + 32U);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34111920u, true);
                ctx.R14 = 0x020887CBu;
                Recomp.PushActiveCall(0x020887CA);
                Funcs.FUN_020881B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020887CA)) {
                    return;
                }
            }

        L49:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113472u, 2, true);
            // R4 becomes the counter of an 18-step loop over 20-byte records starting at record
            // offset +200, and R6 becomes the +156 buffer; both registers lose the entry and
            // record pointers, which L0 rebuilds on the next pass.
            ctx.R4 = 0U;
            ctx.R6 = ctx.R13 + 156U;

        L50:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113472u, 8, true);
            Recomp.NoteBlock(ctx, 0x020887CE);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020887CE);
            }
            // Step k uses R5 = k*20; e.g. k = 3 reads the halfword at record +260. A zero halfword
            // skips the step; otherwise FUN_0203C8C0 is called with it on the +156 buffer.
            ctx.R0 = 20U;
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R0 * ctx.R5;
            ctx.R0 = ctx.R7 + ctx.R5;
            ctx.R0 = ctx.R0 + 200U;
            ctx.R1 = Halfword(ctx.R0);
            ctx.Z = ctx.R1 == 0U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113544u, true);
                goto L53;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113472u, 1, true) + CPUTiming.FetchCycles(34113504u, 2, true);
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = ctx.R6 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R6;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 0x020887E5u;
            Recomp.PushActiveCall(0x020887E4);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020887E4)) {
                return;
            }

        L51:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113504u, 3, true);
            // L52 runs only when the buffer's byte +2 (R13+158) is 20, 21 or 22; any other value
            // skips to L53.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 2U);
            ctx.Z = ctx.R0 == 20U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113522u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113504u, 2, true);
                ctx.Z = ctx.R0 == 21U;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113522u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113504u, 2, true);
                    ctx.Z = ctx.R0 == 22U;
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113544u, true);
                        goto L53;
                    }
                }
            }

        L52:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113504u, 5, true);
            // When the step's halfword at +210 equals 1, its +200 halfword is passed with the
            // companion index to FUN_020881B0.
            ctx.R0 = ctx.R7 + ctx.R5;
            ctx.R0 = ctx.R0 + 210U;
            ctx.R0 = Halfword(ctx.R0);
            ctx.Z = ctx.R0 == 1U;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113544u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113504u, 2, true) + CPUTiming.FetchCycles(34113536u, 4, true);
                ctx.R0 = ctx.R7 + ctx.R5;
                uint entryAddress = ctx.R0 + 200U;
                ctx.N = (int)entryAddress < 0;
                ctx.Z = entryAddress == 0U;
                ctx.C = entryAddress < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ entryAddress) & (200U ^ entryAddress)) < 0;
                ctx.R0 = entryAddress;
                ctx.R0 = Halfword(ctx.R0);
                ctx.R1 = Word(ctx.R13 + 32U);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34111920u, true);
                ctx.R14 = 0x02088809u;
                Recomp.PushActiveCall(0x02088808);
                Funcs.FUN_020881B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088808)) {
                    return;
                }
            }

        L53:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113536u, 3, true);
            // Counter R4 is compared signed with 18, so steps 0 to 17 run. After the loop,
            // FUN_020874EC is called with the companion index, just as L22 called it with the
            // current index.
            ctx.R4 = ctx.R4 + 1U;
            uint diffL53 = ctx.R4 - 18U;
            ctx.N = (int)diffL53 < 0;
            ctx.Z = diffL53 == 0U;
            ctx.C = ctx.R4 >= 18U;
            ctx.V = (int)((ctx.R4 ^ 18U) & (ctx.R4 ^ diffL53)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113486u, true);
                goto L50;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113536u, 3, true);
            ctx.R0 = Word(ctx.R13 + 32U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34108652u, true);
            ctx.R14 = 0x02088815u;
            Recomp.PushActiveCall(0x02088814);
            Funcs.FUN_020874EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088814)) {
                return;
            }

        L54:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113536u, 6, true) + CPUTiming.FetchCycles(34113568u, 2, true);
            // Advances both the entry index at R13+8 and the pass counter at R13+16, and returns
            // to L0 while the counter is signed below 4. A skipped pass also arrives here, so a
            // skip still uses up one of the passes and one index.
            ctx.R0 = Word(ctx.R13 + 8U);
            ctx.R0 = ctx.R0 + 1U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8U, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 16U);
            ctx.R0 = ctx.R0 + 1U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16U, ctx.R0);
            uint diffL54 = ctx.R0 - 4U;
            ctx.N = (int)diffL54 < 0;
            ctx.Z = diffL54 == 0U;
            ctx.C = ctx.R0 >= 4U;
            ctx.V = (int)((ctx.R0 ^ 4U) & (ctx.R0 ^ diffL54)) < 0;
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34113574u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34113568u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34112210u, true);
                goto L0;
            }

        L55:
            uint popTarget;
            while (true) {
                // The extra cycle plus fetch cost covers the epilogue. SP rises past the 172 local
                // bytes, and the five saved words are read back; the fifth, the saved LR, becomes
                // the branch target.
                NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34113568u, 2, true);
                ctx.R13 = ctx.R13 + 172U;
                var popBase = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 4U);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 8U);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 12U);
                popTarget = NTRModern.ARM9.Memory.Read32(popBase + 16U);
                // Credits back the saving for five consecutive reads, as the prologue does for its
                // stores, and SP ends 20 bytes higher, where it stood at entry.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
                ctx.R13 = popBase + 20U;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1U) != 0U);
                // A target equal to the masked caller address ends the routine; Done then copies
                // the target's bit 0 into CPSR bit 5, the Thumb state bit.
                if ((popTarget & ~1U) == returnAddress) {
                    break;
                }
                // Any other popped value that matches a label address continues inside this
                // routine. An address in 34112182..34113595 that is not a label throws JumpError,
                // and any other address goes to IndirectJump and then TailJump with the caller's
                // return address.
                switch (popTarget & ~1U) {
                case 34112210U: goto L0;
                case 34112240U: goto L1;
                case 34112296U: goto L2;
                case 34112308U: goto L3;
                case 34112376U: goto L5;
                case 34112388U: goto L6;
                case 34112456U: goto L7;
                case 34112500U: goto L8;
                case 34112510U: goto L9;
                case 34112620U: goto L10;
                case 34112624U: goto L11;
                case 34112630U: goto L12;
                case 34112638U: goto L13;
                case 34112646U: goto L14;
                case 34112692U: goto L15;
                case 34112742U: goto L16;
                case 34112752U: goto L17;
                case 34112778U: goto L18;
                case 34112806U: goto L19;
                case 34112830U: goto L20;
                case 34112852U: goto L21;
                case 34112858U: goto L22;
                case 34112924U: goto L28;
                case 34112968U: goto L30;
                case 34113036U: goto L31;
                case 34113050U: goto L32;
                case 34113070U: goto L33;
                case 34113072U: goto L34;
                case 34113130U: goto L37;
                case 34113132U: goto L38;
                case 34113220U: goto L40;
                case 34113226U: goto L41;
                case 34113294U: goto L42;
                case 34113482U: goto L49;
                case 34113486U: goto L50;
                case 34113522U: goto L52;
                case 34113544U: goto L53;
                case 34113556U: goto L54;
                case 34113574U: goto L55;
                default:
                    if ((popTarget & ~1U) - 34112182u < 1414u) {
                        throw Recomp.JumpError("FUN_020882B4", 34113576u, popTarget);
                    }
                    // R14 is read before IndirectJump runs, so TailJump receives the link register
                    // value from the moment of the pop.
                    var linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, popTarget);
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                    goto Done;
                }
            }
        // Rewrites CPSR with bit 5 replaced by bit 0 of the popped target, passing 0xFF as
        // WriteCPSR's second argument; both the normal return and the TailJump path end here.
        Done:
            ctx.WriteCPSR(ctx.CPSR & ~(1U << 5) | ((popTarget & 1U) << 5), 0xFF);
            return;

        }
    }
}
