/*
 * Runs one ARM9 Thumb routine on the emulated CPU context and guest memory. It treats the incoming
 * R0 as an object pointer, keeps it in R5, fills several of its fields from R1, the fourth
 * register argument and a stack argument, then drives helper functions and function-table entries
 * reached through the object's first word. Each block of work charges
 * NTRModern.ARM9.Scheduler.Cycles, and each call is followed by a label, so execution can re-enter
 * mid-body from the pending-resume check at the top or from the return-address dispatch at the
 * bottom. The epilogue returns R5 in R0, pops R4–R7 and the return address, and sets the CPSR
 * Thumb bit from bit 0 of that address.
 */
namespace RecompiledFuncs.ARM9
{
    /// <summary>
    /// Original ARM9 functions.
    /// </summary>
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// <para>Recompiled function</para>
            /// <para>Address range: [0x020c7238, 0x020c7418]</para>
            /// <para>Size in bytes: 480</para>
            /// </summary>
            public static void FUN_020C7238(LibRecomp.RecompContext ctx) {
                // Reports entry at the start of this routine's address range; 34370104 is the
                // first address in the summary range written in decimal.
                LibRecomp.ARM9.Recomp.NoteEntry(34370104u);
                // Captures the caller's return address with the Thumb bit cleared before any call
                // overwrites R14, so the epilogue can tell a normal return from a jump to some
                // other address.
                uint R14_read_bit0 = ctx.R14 & (~1u);
                // When the runtime holds a pending resume, the first address accepted by
                // TakePendingResume picks the label to continue at. The prologue and all earlier
                // blocks are skipped, so registers, flags and the guest stack must already hold
                // the state that label expects. If no address here is accepted, execution falls
                // through to the normal start.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370120u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370144u)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370164u)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370166u)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370188u)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370190u)) goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370198u)) goto L6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370200u)) goto L7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370238u)) goto L8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370244u)) goto L9;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370258u)) goto L10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370272u)) goto L11;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370280u)) goto L12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370294u)) goto L13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370314u)) goto L14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370318u)) goto L15;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370326u)) goto L16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370340u)) goto L17;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370348u)) goto L18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370358u)) goto L19;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370368u)) goto L20;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370380u)) goto L21;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370398u)) goto L22;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370410u)) goto L23;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370444u)) goto L24;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370476u)) goto L25;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370494u)) goto L26;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370498u)) goto L27;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370504u)) goto L28;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370510u)) goto L29;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370532u)) goto L30;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34370540u)) goto L31;
                }
                // Charges the fetch cost of the first block before touching memory, so the event
                // check below sees those cycles.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370080u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370112u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34370104u);
                // Lets scheduled events run once the cycle counter reaches the next event time,
                // before any of the body's memory effects happen.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34370104u);
                // Pushes R4–R7 and LR as five words just below the incoming SP, the lowest address
                // holding R4. The epilogue pops them in the same order from the same place.
                uint ADDR_SP_216 = ctx.R13;
                uint ADDR_0x020c7108_0 = ADDR_SP_216 - 20;
                NTRModern.ARM9.Memory.Write32(ADDR_0x020c7108_0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ADDR_0x020c7108_0 + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(ADDR_0x020c7108_0 + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(ADDR_0x020c7108_0 + 12, ctx.R7);
                NTRModern.ARM9.Memory.Write32(ADDR_0x020c7108_0 + 16, ctx.R14);
                // A five-word sequential store costs less than five separate stores, so the saving
                // is taken back off the counter.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ADDR_0x020c7108_0, 5, true);
                // SP drops by the 20 pushed bytes, then by a 44-byte local frame. The caller's SP
                // therefore sits at SP+64 for the rest of the body.
                ctx.R13 = ADDR_SP_216 - 20;
                ctx.R13 = ctx.R13 - 44;
                // R5 keeps the object pointer and R4 the second argument across the calls below;
                // R4–R7 are the registers this routine saved and restores.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                uint ADDR_0x020c7122_0 = ctx.R2;
                uint ADDR_0x020c7122_2 = 0;
                // Adding zero copies R2 into R7 and sets the flags as the guest's flag-setting
                // move does. N and Z follow the value, while C and V always come out false because
                // nothing is added. The same pattern recurs before many calls below.
                uint ADDR_0x020c7122_1 = ADDR_0x020c7122_0 + ADDR_0x020c7122_2;
                ctx.N = ((int)ADDR_0x020c7122_1 < 0);
                ctx.Z = (ADDR_0x020c7122_1 == 0);
                ctx.C = (ADDR_0x020c7122_1 < ADDR_0x020c7122_0);
                ctx.V = (int)((ADDR_0x020c7122_0 ^ ADDR_0x020c7122_1) & (ADDR_0x020c7122_2 ^ ADDR_0x020c7122_1)) < 0;
                ctx.R7 = ADDR_0x020c7122_1;
                // Spills the fourth argument to local SP+12; the code at L10 reads it back as a
                // condition.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361408u, true);
                // R14 gets the return label's address plus one, so a return through it stays in
                // Thumb state. PushActiveCall records the even address, which is the value
                // TryResumeAt and TakePendingResume use for this point.
                ctx.R14 = 34370121;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370120u);
                Funcs.FUN_020C5040(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the runtime is unwinding and does not accept this call's return point, the
                // method returns at once without running the epilogue. The saved registers stay on
                // the guest stack for a later resume at L0. The same check follows every call
                // below.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370120u)) return;
                L0:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370112u, 12, true);
                // Charges a literal-pool word read; the constant it yields is placed in R0 on the
                // next line.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370548u);
                // R0 is a constant word loaded from the literal pool, and R1 is the first
                // stack-passed argument, found above the saved registers at SP+64.
                ctx.R0 = 34657416;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64u);
                // The constant becomes the object's first word. Later blocks read that word and
                // then the word 12 bytes past it, and call what they find, so this store chooses
                // which function those indirect calls reach unless a callee rewrites it.
                NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370552u);
                ctx.R0 = 34657464;
                // Records the second argument at offset 104 and a second pool constant at offset
                // 24 of the object.
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 104, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 24, ctx.R0);
                ctx.R0 = ctx.R5;
                uint ADDR_0x020c728c_4 = ctx.R0;
                uint ADDR_0x020c728c_5 = 128;
                // Adds 128 to the object pointer with flag-setting addition, then stores the stack
                // argument at that offset.
                uint ADDR_0x020c728c_3 = ADDR_0x020c728c_4 + ADDR_0x020c728c_5;
                ctx.N = ((int)ADDR_0x020c728c_3 < 0);
                ctx.Z = (ADDR_0x020c728c_3 == 0);
                ctx.C = (ADDR_0x020c728c_3 < ADDR_0x020c728c_4);
                ctx.V = (int)((ADDR_0x020c728c_4 ^ ADDR_0x020c728c_3) & (ADDR_0x020c728c_5 ^ ADDR_0x020c728c_3)) < 0;
                ctx.R0 = ADDR_0x020c728c_3;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                // Passes the byte at offset 6 of the second argument to FUN_02098988. Its R0
                // result is kept in R6 and tested for zero right after the call.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 6);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34179464u, true);
                ctx.R14 = 34370145;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370144u);
                Funcs.FUN_02098988(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370144u)) return;
                L1:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370144u, 2, true);
                uint ADDR_0x020c72a0_0 = ctx.R0;
                ctx.Z = (ADDR_0x020c72a0_0 == 0);
                ctx.R6 = ADDR_0x020c72a0_0;
                // A zero result takes the short path to L2, which uses the fixed value 2.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370164u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370144u, 8, true);
                    // For a nonzero result, the byte at offset 109 of the returned block indexes a
                    // table of 176-byte rows. For example, byte 3 gives 3 * 176 = 528, so the byte
                    // read comes from 35282678 + 528.
                    ctx.R0 = ctx.R0 + 109;
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                    ctx.R0 = 176;
                    ctx.R2 = ctx.R1;
                    uint ADDR_0x020c72ac_0 = ctx.R0 * ctx.R2;
                    ctx.R2 = ADDR_0x020c72ac_0;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370556u);
                    ctx.R0 = 35282678;
                    // R1 now holds the looked-up byte and flows straight into the shared store at
                    // L3, skipping the default.
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R2);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370166u, true);
                    goto L3;
                }
                L2:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370144u, 1, true);
                // Default byte used when FUN_02098988 returned zero.
                ctx.R1 = 2;
                L3:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370144u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370176u, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 120;
                // Stores the chosen byte, either the table value or 2, at offset 120 of the
                // object.
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 + 120;
                // Reads the halfword at offset 120 of the block returned earlier. This runs even
                // when R6 was zero from the short path, because nothing between L2 and here tests
                // R6.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370560u);
                ctx.R0 = 65535;
                uint ADDR_0x020c72cc_1 = ctx.R1;
                uint ADDR_0x020c72cc_2 = ctx.R0;
                uint ADDR_0x020c72cc_0 = ADDR_0x020c72cc_1 - ADDR_0x020c72cc_2;
                ctx.Z = (ADDR_0x020c72cc_0 == 0);
                // Compares the halfword with 65535. Equality sets R0 to 1; any other value goes
                // through L4 and sets R0 to 0.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370188u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370176u, 2, true);
                    ctx.R0 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370190u, true);
                    goto L5;
                }
                L4:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370176u, 1, true);
                ctx.R0 = 0;
                L5:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370176u, 2, true);
                uint ADDR_0x020c72e8_0 = ctx.R0;
                ctx.Z = (ADDR_0x020c72e8_0 == 0);
                // Inverts the result of the comparison above. Taken together, R0 ends at 1 when
                // the halfword differs from 65535 and at 0 when it equals 65535.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370198u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370176u, 2, true);
                    ctx.R0 = 0;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370200u, true);
                    goto L7;
                }
                L6:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370176u, 1, true);
                ctx.R0 = 1;
                L7:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370176u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370208u, 15, true);
                // Stores that 0-or-1 value at offset 124 of the object.
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 124, ctx.R0);
                ctx.R0 = 6;
                // 6 << 12 = 24576 is written to SP+0. SP+0 through SP+16 then hold 24576, 0, 1,
                // the spilled fourth argument and 1, laid out as outgoing stack words for
                // FUN_020C42D0.
                ctx.R0 = ctx.R0 << 12;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 1;
                // SP+16 is set to 1 here and later serves this routine as a flag tested at L24;
                // only the L15 path clears it.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
                // Indexes a table of 6-byte records with the halfword at offset 4 of the second
                // argument. For example, 10 gives offset 60, so the byte is read from 34624233 +
                // 60.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 4);
                ctx.R3 = 6;
                ctx.R0 = ctx.R5;
                uint ADDR_0x020c73d8_0 = ctx.R2 * ctx.R3;
                ctx.R3 = ADDR_0x020c73d8_0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370564u);
                ctx.R2 = 34624233;
                ctx.R1 = 2;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R3);
                // The call receives R0 = object, R1 = 2, R2 = the looked-up byte and R3 = the
                // third argument copied from R7.
                uint ADDR_0x020c73e8_3 = ctx.R7;
                uint ADDR_0x020c73e8_4 = 0;
                uint ADDR_0x020c73e8_2 = ADDR_0x020c73e8_3 + ADDR_0x020c73e8_4;
                ctx.N = ((int)ADDR_0x020c73e8_2 < 0);
                ctx.Z = (ADDR_0x020c73e8_2 == 0);
                ctx.C = (ADDR_0x020c73e8_2 < ADDR_0x020c73e8_3);
                ctx.V = (int)((ADDR_0x020c73e8_3 ^ ADDR_0x020c73e8_2) & (ADDR_0x020c73e8_4 ^ ADDR_0x020c73e8_2)) < 0;
                ctx.R3 = ADDR_0x020c73e8_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34357968u, true);
                ctx.R14 = 34370239;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370238u);
                Funcs.FUN_020C42D0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370238u)) return;
                L8:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370208u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370240u, 2, true);
                // Looks up the byte at offset 7 of the second argument through the same
                // FUN_02098988 used for offset 6. This result replaces the second argument in R4
                // from here on.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 7);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34179464u, true);
                ctx.R14 = 34370245;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370244u);
                Funcs.FUN_02098988(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370244u)) return;
                L9:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370240u, 7, true);
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R5;
                // R7 advances by 36 and keeps that value, so later uses of R7 before L16 see the
                // third argument plus 36.
                ctx.R7 = ctx.R7 + 36;
                // Calls FUN_02095118 with the object address plus 176 in R0 and the third argument
                // plus 36 in R1.
                ctx.R0 = ctx.R0 + 176;
                uint ADDR_0x020c7444_0 = ctx.R7;
                uint ADDR_0x020c7444_1 = 0;
                uint ADDR_0x020c7444_2 = ADDR_0x020c7444_0 + ADDR_0x020c7444_1;
                ctx.N = ((int)ADDR_0x020c7444_2 < 0);
                ctx.Z = (ADDR_0x020c7444_2 == 0);
                ctx.C = (ADDR_0x020c7444_2 < ADDR_0x020c7444_0);
                ctx.V = (int)((ADDR_0x020c7444_0 ^ ADDR_0x020c7444_2) & (ADDR_0x020c7444_1 ^ ADDR_0x020c7444_2)) < 0;
                ctx.R1 = ADDR_0x020c7444_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
                ctx.R14 = 34370259;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370258u);
                Funcs.FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370258u)) return;
                L10:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370240u, 3, true);
                // Reloads the fourth argument spilled at SP+12. A zero value goes straight to L11.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
                uint ADDR_0x020c7458_1 = ctx.R0;
                ctx.Z = (ADDR_0x020c7458_1 == 0);
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370272u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370240u, 2, true);
                    uint ADDR_0x020c7460_0 = ctx.R4;
                    ctx.Z = (ADDR_0x020c7460_0 == 0);
                    // With a nonzero fourth argument, a zero second lookup result (R4) also sends
                    // control to L11.
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370272u, true);
                    } else {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370240u, 2, true);
                        uint ADDR_0x020c7466_0 = ctx.R6;
                        ctx.Z = (ADDR_0x020c7466_0 == 0);
                        // Only when the fourth argument, R4 and R6 are all nonzero does control go
                        // to L15; a zero R6 falls into L11.
                        if (!ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370318u, true);
                            goto L15;
                        }
                    }
                }
                // L11 path: calls the function whose address sits 12 bytes into the table named by
                // the object's first word, with the object in R0. R0 after the call is treated as
                // a pointer to a block.
                L11:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370272u, 4, true);
                uint ADDR_0x020c746e_3 = ctx.R5;
                uint ADDR_0x020c746e_4 = 0;
                uint ADDR_0x020c746e_2 = ADDR_0x020c746e_3 + ADDR_0x020c746e_4;
                ctx.N = ((int)ADDR_0x020c746e_2 < 0);
                ctx.Z = (ADDR_0x020c746e_2 == 0);
                ctx.C = (ADDR_0x020c746e_2 < ADDR_0x020c746e_3);
                ctx.V = (int)((ADDR_0x020c746e_3 ^ ADDR_0x020c746e_2) & (ADDR_0x020c746e_4 ^ ADDR_0x020c746e_2)) < 0;
                ctx.R0 = ADDR_0x020c746e_2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                uint ADDR_0x020c74a2_1 = ctx.R1;
                ctx.R14 = 34370281;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ADDR_0x020c74a2_1, (ADDR_0x020c74a2_1 & 1u) != 0u);
                ctx.R14 = 34370281;
                LibRecomp.ARM9.Recomp.LookupFunc(ADDR_0x020c74a2_1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370280u)) return;
                L12:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370272u, 3, true);
                // R0 now holds the word at offset 16 of the returned block. A negative value ends
                // this path at L28 with nothing changed; zero or positive continues.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
                uint ADDR_0x020c74aa_0 = ctx.R0;
                uint ADDR_0x020c74aa_2 = 0;
                uint ADDR_0x020c74aa_1 = ADDR_0x020c74aa_0 - ADDR_0x020c74aa_2;
                ctx.N = ((int)ADDR_0x020c74aa_1 < 0);
                ctx.V = (int)((ADDR_0x020c74aa_0 ^ ADDR_0x020c74aa_2) & (ADDR_0x020c74aa_0 ^ ADDR_0x020c74aa_1)) < 0;
                // After subtracting zero, N differs from V exactly when the value is negative as a
                // signed 32-bit integer, which is the signed less-than test.
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370504u, true);
                    goto L28;
                }
                // Calls the same table entry again to get the block pointer back, since R0 was
                // overwritten with the field value.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370272u, 4, true);
                uint ADDR_0x020c74bc_3 = ctx.R5;
                uint ADDR_0x020c74bc_4 = 0;
                uint ADDR_0x020c74bc_2 = ADDR_0x020c74bc_3 + ADDR_0x020c74bc_4;
                ctx.N = ((int)ADDR_0x020c74bc_2 < 0);
                ctx.Z = (ADDR_0x020c74bc_2 == 0);
                ctx.C = (ADDR_0x020c74bc_2 < ADDR_0x020c74bc_3);
                ctx.V = (int)((ADDR_0x020c74bc_3 ^ ADDR_0x020c74bc_2) & (ADDR_0x020c74bc_4 ^ ADDR_0x020c74bc_2)) < 0;
                ctx.R0 = ADDR_0x020c74bc_2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                uint ADDR_0x020c74f0_1 = ctx.R1;
                ctx.R14 = 34370295;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ADDR_0x020c74f0_1, (ADDR_0x020c74f0_1 & 1u) != 0u);
                ctx.R14 = 34370295;
                LibRecomp.ARM9.Recomp.LookupFunc(ADDR_0x020c74f0_1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370294u)) return;
                L13:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370272u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370304u, 5, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
                ctx.R4 = 0;
                // R4 becomes all ones, that is −1. Multiplying by it negates: for example, a field
                // of 5 becomes 0xFFFFFFFB, −5 in two's complement.
                ctx.R4 = ~ctx.R4;
                ctx.R2 = ctx.R1;
                uint ADDR_0x020c7510_0 = ctx.R4 * ctx.R2;
                ctx.R2 = ADDR_0x020c7510_0;
                // Writes the negated value back to offset 16 of the block.
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 16, ctx.R2);
                uint ADDR_0x020c7514_3 = ctx.R5;
                uint ADDR_0x020c7514_4 = 0;
                uint ADDR_0x020c7514_2 = ADDR_0x020c7514_3 + ADDR_0x020c7514_4;
                ctx.N = ((int)ADDR_0x020c7514_2 < 0);
                ctx.Z = (ADDR_0x020c7514_2 == 0);
                ctx.C = (ADDR_0x020c7514_2 < ADDR_0x020c7514_3);
                ctx.V = (int)((ADDR_0x020c7514_3 ^ ADDR_0x020c7514_2) & (ADDR_0x020c7514_4 ^ ADDR_0x020c7514_2)) < 0;
                ctx.R0 = ADDR_0x020c7514_2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                uint ADDR_0x020c7524_1 = ctx.R1;
                ctx.R14 = 34370315;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ADDR_0x020c7524_1, (ADDR_0x020c7524_1 & 1u) != 0u);
                ctx.R14 = 34370315;
                // Calls the table entry a third time for the block pointer, then takes its word at
                // offset 12.
                LibRecomp.ARM9.Recomp.LookupFunc(ADDR_0x020c7524_1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370314u)) return;
                L14:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370304u, 2, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
                // Joins the shared tail at L27, which multiplies the offset-12 word by R4 (−1
                // here) and stores it back, so both fields end up negated.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370498u, true);
                goto L27;
                L15:;
                // L15 path, reached only when the fourth argument, R4 and R6 are all nonzero. It
                // starts with the same table call to fetch the block pointer into R0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370304u, 4, true);
                uint ADDR_0x020c7530_3 = ctx.R5;
                uint ADDR_0x020c7530_4 = 0;
                uint ADDR_0x020c7530_2 = ADDR_0x020c7530_3 + ADDR_0x020c7530_4;
                ctx.N = ((int)ADDR_0x020c7530_2 < 0);
                ctx.Z = (ADDR_0x020c7530_2 == 0);
                ctx.C = (ADDR_0x020c7530_2 < ADDR_0x020c7530_3);
                ctx.V = (int)((ADDR_0x020c7530_3 ^ ADDR_0x020c7530_2) & (ADDR_0x020c7530_4 ^ ADDR_0x020c7530_2)) < 0;
                ctx.R0 = ADDR_0x020c7530_2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                uint ADDR_0x020c7564_1 = ctx.R1;
                ctx.R14 = 34370327;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ADDR_0x020c7564_1, (ADDR_0x020c7564_1 & 1u) != 0u);
                ctx.R14 = 34370327;
                LibRecomp.ARM9.Recomp.LookupFunc(ADDR_0x020c7564_1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370326u)) return;
                L16:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370304u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370336u, 2, true);
                // Sets up FUN_01FF8FC0 with R0 = block plus 36, R1 = object plus 176 and R2 = the
                // local buffer at SP+32. R7 keeps SP+32 for the next call.
                ctx.R1 = ctx.R5;
                ctx.R7 = ctx.R13 + 32;
                ctx.R0 = ctx.R0 + 36;
                ctx.R1 = ctx.R1 + 176;
                uint ADDR_0x020c7578_4 = ctx.R7;
                uint ADDR_0x020c7578_5 = 0;
                uint ADDR_0x020c7578_3 = ADDR_0x020c7578_4 + ADDR_0x020c7578_5;
                ctx.N = ((int)ADDR_0x020c7578_3 < 0);
                ctx.Z = (ADDR_0x020c7578_3 == 0);
                ctx.C = (ADDR_0x020c7578_3 < ADDR_0x020c7578_4);
                ctx.V = (int)((ADDR_0x020c7578_4 ^ ADDR_0x020c7578_3) & (ADDR_0x020c7578_5 ^ ADDR_0x020c7578_3)) < 0;
                ctx.R2 = ADDR_0x020c7578_3;
                // These calls add a fixed two cycles in place of JumpCycles, unlike the other
                // direct calls here.
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 34370341;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370340u);
                Funcs.FUN_01FF8FC0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370340u)) return;
                L17:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370336u, 4, true);
                uint ADDR_0x020c7586_3 = ctx.R5;
                uint ADDR_0x020c7586_4 = 0;
                uint ADDR_0x020c7586_2 = ADDR_0x020c7586_3 + ADDR_0x020c7586_4;
                ctx.N = ((int)ADDR_0x020c7586_2 < 0);
                ctx.Z = (ADDR_0x020c7586_2 == 0);
                ctx.C = (ADDR_0x020c7586_2 < ADDR_0x020c7586_3);
                ctx.V = (int)((ADDR_0x020c7586_3 ^ ADDR_0x020c7586_2) & (ADDR_0x020c7586_4 ^ ADDR_0x020c7586_2)) < 0;
                ctx.R0 = ADDR_0x020c7586_2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                uint ADDR_0x020c75ba_1 = ctx.R1;
                ctx.R14 = 34370349;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ADDR_0x020c75ba_1, (ADDR_0x020c75ba_1 & 1u) != 0u);
                ctx.R14 = 34370349;
                LibRecomp.ARM9.Recomp.LookupFunc(ADDR_0x020c75ba_1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370348u)) return;
                L18:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370336u, 5, true);
                // R4 now holds the block pointer returned by the second table call on this path;
                // it is used for the remaining calls on this path.
                ctx.R4 = ctx.R0;
                uint ADDR_0x020c75c0_4 = ctx.R7;
                uint ADDR_0x020c75c0_5 = 0;
                uint ADDR_0x020c75c0_3 = ADDR_0x020c75c0_4 + ADDR_0x020c75c0_5;
                ctx.N = ((int)ADDR_0x020c75c0_3 < 0);
                ctx.Z = (ADDR_0x020c75c0_3 == 0);
                ctx.C = (ADDR_0x020c75c0_3 < ADDR_0x020c75c0_4);
                ctx.V = (int)((ADDR_0x020c75c0_4 ^ ADDR_0x020c75c0_3) & (ADDR_0x020c75c0_5 ^ ADDR_0x020c75c0_3)) < 0;
                ctx.R0 = ADDR_0x020c75c0_3;
                // Calls FUN_01FF90FC with the SP+32 buffer and the address SP+20. The words at
                // SP+20 and SP+24 are then read as results.
                ctx.R1 = ctx.R13 + 20;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 34370359;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370358u);
                Funcs.FUN_01FF90FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370358u)) return;
                L19:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370336u, 5, true);
                // Passes the block pointer with the words at SP+24 in R1 and SP+20 in R2.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
                uint ADDR_0x020c75e0_4 = ctx.R4;
                uint ADDR_0x020c75e0_5 = 0;
                uint ADDR_0x020c75e0_3 = ADDR_0x020c75e0_4 + ADDR_0x020c75e0_5;
                ctx.N = ((int)ADDR_0x020c75e0_3 < 0);
                ctx.Z = (ADDR_0x020c75e0_3 == 0);
                ctx.C = (ADDR_0x020c75e0_3 < ADDR_0x020c75e0_4);
                ctx.V = (int)((ADDR_0x020c75e0_4 ^ ADDR_0x020c75e0_3) & (ADDR_0x020c75e0_5 ^ ADDR_0x020c75e0_3)) < 0;
                ctx.R0 = ADDR_0x020c75e0_3;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 34370369;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370368u);
                Funcs.FUN_01FF87CC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370368u)) return;
                L20:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370368u, 6, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5;
                // Repeats the FUN_02095118 call made earlier, now with the block plus 36 and the
                // object plus 176.
                ctx.R0 = ctx.R0 + 36;
                uint ADDR_0x020c75ec_4 = ctx.R1;
                uint ADDR_0x020c75ec_5 = 176;
                uint ADDR_0x020c75ec_3 = ADDR_0x020c75ec_4 + ADDR_0x020c75ec_5;
                ctx.N = ((int)ADDR_0x020c75ec_3 < 0);
                ctx.Z = (ADDR_0x020c75ec_3 == 0);
                ctx.C = (ADDR_0x020c75ec_3 < ADDR_0x020c75ec_4);
                ctx.V = (int)((ADDR_0x020c75ec_4 ^ ADDR_0x020c75ec_3) & (ADDR_0x020c75ec_5 ^ ADDR_0x020c75ec_3)) < 0;
                ctx.R1 = ADDR_0x020c75ec_3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
                ctx.R14 = 34370381;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370380u);
                Funcs.FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370380u)) return;
                L21:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370368u, 9, true);
                ctx.R0 = 2;
                // 2 << 11 = 4096 goes both to R2 and to the outgoing stack word at SP+0.
                ctx.R2 = ctx.R0 << 11;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370568u);
                ctx.R7 = 4294963200;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
                // Calls FUN_01FF877C with the block pointer in both R0 and R1, 4096 in R2 and
                // −4096 in R3.
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R4;
                uint ADDR_0x020c7624_4 = ctx.R7;
                uint ADDR_0x020c7624_5 = 0;
                uint ADDR_0x020c7624_3 = ADDR_0x020c7624_4 + ADDR_0x020c7624_5;
                ctx.N = ((int)ADDR_0x020c7624_3 < 0);
                ctx.Z = (ADDR_0x020c7624_3 == 0);
                ctx.C = (ADDR_0x020c7624_3 < ADDR_0x020c7624_4);
                ctx.V = (int)((ADDR_0x020c7624_4 ^ ADDR_0x020c7624_3) & (ADDR_0x020c7624_5 ^ ADDR_0x020c7624_3)) < 0;
                ctx.R3 = ADDR_0x020c7624_3;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 34370399;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370398u);
                Funcs.FUN_01FF877C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370398u)) return;
                L22:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370368u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370400u, 5, true);
                // Loads the word at offset 32 of the block into R0 and its sign extension into R1.
                // With R2 = 410 and R3 = 0, this passes two 64-bit values split across register
                // pairs.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370572u);
                ctx.R2 = 410;
                // An arithmetic shift right by 31 gives 0 for non-negative values and 0xFFFFFFFF
                // for negative ones.
                uint ADDR_0x020c763c_2 = (uint)((int)ctx.R0 >> 31);
                ctx.C = (ctx.R0 & (1 << 30)) != 0;
                ctx.R1 = ADDR_0x020c763c_2;
                uint ADDR_0x020c763c_3 = 0;
                ctx.N = ((int)ADDR_0x020c763c_3 < 0);
                ctx.Z = (ADDR_0x020c763c_3 == 0);
                ctx.R3 = ADDR_0x020c763c_3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                ctx.R14 = 34370411;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370410u);
                Funcs.FUN_020185C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370410u)) return;
                L23:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370400u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370432u, 4, true);
                // 2 << 10 = 2048 is half of 4096; adding it before the 12-bit shift below rounds
                // to nearest instead of truncating.
                ctx.R2 = 2;
                ctx.R2 = ctx.R2 << 10;
                uint ADDR_0x020c765c_2 = ctx.R0;
                uint ADDR_0x020c765c_3 = ctx.R2;
                // Adds 2048 to the low word in R0, and the carry out of that addition goes into
                // the high word in R1.
                uint ADDR_0x020c765c_4 = ADDR_0x020c765c_2 + ADDR_0x020c765c_3;
                ctx.C = (ADDR_0x020c765c_4 < ADDR_0x020c765c_2);
                ctx.R0 = ADDR_0x020c765c_4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370576u);
                ctx.R2 = 0;
                ctx.R1 = ctx.R1 + ctx.R2 + (uint)(ctx.C ? 1 : 0);
                // Builds bits 12 to 43 of the 64-bit sum in R1:R0 by joining R1 << 20 with R0 >>
                // 12. For example, R1:R0 = 0:10000 plus 2048 is 12048, and 12048 >> 12 = 2.
                ctx.R1 = ctx.R1 << 20;
                ctx.R0 = ctx.R0 >> 12;
                ctx.R0 = ctx.R0 | ctx.R1;
                // Stores the rounded result back to offset 32 of the block.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 32, ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 + 120;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                // 0xFFFFF000 >> 16 = 0xFFFF, so this repeats the earlier test of the halfword at
                // offset 120 against 65535.
                ctx.R0 = ctx.R7 >> 16;
                uint ADDR_0x020c7678_1 = ctx.R1;
                uint ADDR_0x020c7678_2 = ctx.R0;
                uint ADDR_0x020c7678_0 = ADDR_0x020c7678_1 - ADDR_0x020c7678_2;
                ctx.Z = (ADDR_0x020c7678_0 == 0);
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370444u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370432u, 2, true);
                    ctx.R0 = ctx.R2;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
                }
                L24:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370432u, 3, true);
                // L24 tests the SP+16 flag. Zero goes to L28; nonzero continues to the table
                // lookup below.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                uint ADDR_0x020c7688_1 = ctx.R0;
                ctx.Z = (ADDR_0x020c7688_1 == 0);
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370504u, true);
                    goto L28;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370432u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370464u, 2, true);
                // Advances R6 to offset 109 and reads that byte as an index into the same
                // 176-byte-row table used near the start.
                ctx.R6 = ctx.R6 + 109;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6);
                ctx.R4 = 176;
                ctx.R1 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370556u);
                ctx.R0 = 35282678;
                uint ADDR_0x020c7694_0 = ctx.R4 * ctx.R1;
                ctx.R1 = ADDR_0x020c7694_0;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                uint ADDR_0x020c769c_0 = ctx.R0;
                ctx.Z = (ADDR_0x020c769c_0 == 0);
                // A nonzero table byte ends this path at L28; only a zero byte leads to the
                // negation below.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370504u, true);
                    goto L28;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370464u, 4, true);
                uint ADDR_0x020c76a6_3 = ctx.R5;
                uint ADDR_0x020c76a6_4 = 0;
                uint ADDR_0x020c76a6_2 = ADDR_0x020c76a6_3 + ADDR_0x020c76a6_4;
                ctx.N = ((int)ADDR_0x020c76a6_2 < 0);
                ctx.Z = (ADDR_0x020c76a6_2 == 0);
                ctx.C = (ADDR_0x020c76a6_2 < ADDR_0x020c76a6_3);
                ctx.V = (int)((ADDR_0x020c76a6_3 ^ ADDR_0x020c76a6_2) & (ADDR_0x020c76a6_4 ^ ADDR_0x020c76a6_2)) < 0;
                ctx.R0 = ADDR_0x020c76a6_2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                uint ADDR_0x020c76da_1 = ctx.R1;
                ctx.R14 = 34370477;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ADDR_0x020c76da_1, (ADDR_0x020c76da_1 & 1u) != 0u);
                ctx.R14 = 34370477;
                LibRecomp.ARM9.Recomp.LookupFunc(ADDR_0x020c76da_1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370476u)) return;
                L25:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370464u, 9, true);
                ctx.R1 = ctx.R4;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
                ctx.R1 = ctx.R1 - 177;
                uint ADDR_0x020c76ee_0 = ctx.R2 * ctx.R1;
                ctx.R1 = ADDR_0x020c76ee_0;
                // Writes the negated offset-16 value back.
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 16, ctx.R1);
                uint ADDR_0x020c76f2_3 = ctx.R5;
                uint ADDR_0x020c76f2_4 = 0;
                uint ADDR_0x020c76f2_2 = ADDR_0x020c76f2_3 + ADDR_0x020c76f2_4;
                ctx.N = ((int)ADDR_0x020c76f2_2 < 0);
                ctx.Z = (ADDR_0x020c76f2_2 == 0);
                ctx.C = (ADDR_0x020c76f2_2 < ADDR_0x020c76f2_3);
                ctx.V = (int)((ADDR_0x020c76f2_3 ^ ADDR_0x020c76f2_2) & (ADDR_0x020c76f2_4 ^ ADDR_0x020c76f2_2)) < 0;
                ctx.R0 = ADDR_0x020c76f2_2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                uint ADDR_0x020c7718_1 = ctx.R1;
                ctx.R14 = 34370495;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ADDR_0x020c7718_1, (ADDR_0x020c7718_1 & 1u) != 0u);
                ctx.R14 = 34370495;
                LibRecomp.ARM9.Recomp.LookupFunc(ADDR_0x020c7718_1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370494u)) return;
                L26:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370464u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370496u, 1, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
                // Sets R4 to −1 by the same subtraction, so the shared tail at L27 negates the
                // offset-12 word as the L11 path does.
                ctx.R4 = ctx.R4 - 177;
                L27:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370496u, 3, true);
                // Shared tail: multiplies the offset-12 word of the block by R4, which is −1 on
                // both paths into L27, and stores it back.
                ctx.R2 = ctx.R1;
                uint ADDR_0x020c7760_0 = ctx.R4 * ctx.R2;
                ctx.R2 = ADDR_0x020c7760_0;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 12, ctx.R2);
                L28:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370496u, 3, true);
                // L28 is reached by every path through the body; it calls FUN_020C4980 with the
                // object pointer. A zero result skips to L31.
                uint ADDR_0x020c7764_3 = ctx.R5;
                uint ADDR_0x020c7764_4 = 0;
                uint ADDR_0x020c7764_2 = ADDR_0x020c7764_3 + ADDR_0x020c7764_4;
                ctx.N = ((int)ADDR_0x020c7764_2 < 0);
                ctx.Z = (ADDR_0x020c7764_2 == 0);
                ctx.C = (ADDR_0x020c7764_2 < ADDR_0x020c7764_3);
                ctx.V = (int)((ADDR_0x020c7764_3 ^ ADDR_0x020c7764_2) & (ADDR_0x020c7764_4 ^ ADDR_0x020c7764_2)) < 0;
                ctx.R0 = ADDR_0x020c7764_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34359680u, true);
                ctx.R14 = 34370511;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370510u);
                Funcs.FUN_020C4980(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370510u)) return;
                L29:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370496u, 2, true);
                uint ADDR_0x020c7778_0 = ctx.R0;
                ctx.Z = (ADDR_0x020c7778_0 == 0);
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370540u, true);
                    goto L31;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370496u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370528u, 2, true);
                // Lays out stack words 0 and 1 at SP+0 and SP+4 for FUN_020C499C, which receives
                // the object in R0, zeros in R1 and R2, and 1 << 12 = 4096 in R3.
                ctx.R1 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                ctx.R3 = 1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R3);
                uint ADDR_0x020c7788_3 = ctx.R5;
                uint ADDR_0x020c7788_4 = 0;
                uint ADDR_0x020c7788_2 = ADDR_0x020c7788_3 + ADDR_0x020c7788_4;
                ctx.V = (int)((ADDR_0x020c7788_3 ^ ADDR_0x020c7788_2) & (ADDR_0x020c7788_4 ^ ADDR_0x020c7788_2)) < 0;
                ctx.R0 = ADDR_0x020c7788_2;
                ctx.R2 = 0;
                // Shifts with flags set: N and Z come from 4096, so both are false.
                uint ADDR_0x020c778e_1 = ctx.R3 << 12;
                ctx.N = ((int)ADDR_0x020c778e_1 < 0);
                ctx.Z = (ADDR_0x020c778e_1 == 0);
                ctx.C = (ctx.R3 & (1 << 20)) != 0;
                ctx.R3 = ADDR_0x020c778e_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34359708u, true);
                ctx.R14 = 34370533;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370532u);
                Funcs.FUN_020C499C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370532u)) return;
                L30:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370528u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370580u);
                // Calls FUN_020C4A2C with the object and a pool constant in R1.
                ctx.R1 = 34655620;
                uint ADDR_0x020c77a0_3 = ctx.R5;
                uint ADDR_0x020c77a0_4 = 0;
                uint ADDR_0x020c77a0_2 = ADDR_0x020c77a0_3 + ADDR_0x020c77a0_4;
                ctx.N = ((int)ADDR_0x020c77a0_2 < 0);
                ctx.Z = (ADDR_0x020c77a0_2 == 0);
                ctx.C = (ADDR_0x020c77a0_2 < ADDR_0x020c77a0_3);
                ctx.V = (int)((ADDR_0x020c77a0_3 ^ ADDR_0x020c77a0_2) & (ADDR_0x020c77a0_4 ^ ADDR_0x020c77a0_2)) < 0;
                ctx.R0 = ADDR_0x020c77a0_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34359852u, true);
                ctx.R14 = 34370541;
                LibRecomp.ARM9.Recomp.PushActiveCall(34370540u);
                Funcs.FUN_020C4A2C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370540u)) return;
// L31 is also the address 34370540, so a popped return address equal to it loops back here.
L31:;
                uint ADDR_0x020c77b2_4;
                do {
                    // R0 is set to the object pointer as the return value before the stack is
                    // unwound.
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34370528u, 3, true);
                    uint ADDR_0x020c77ac_3 = ctx.R5;
                    uint ADDR_0x020c77ac_4 = 0;
                    uint ADDR_0x020c77ac_2 = ADDR_0x020c77ac_3 + ADDR_0x020c77ac_4;
                    ctx.N = ((int)ADDR_0x020c77ac_2 < 0);
                    ctx.Z = (ADDR_0x020c77ac_2 == 0);
                    ctx.C = (ADDR_0x020c77ac_2 < ADDR_0x020c77ac_3);
                    ctx.V = (int)((ADDR_0x020c77ac_3 ^ ADDR_0x020c77ac_2) & (ADDR_0x020c77ac_4 ^ ADDR_0x020c77ac_2)) < 0;
                    ctx.R0 = ADDR_0x020c77ac_2;
                    // Discards the 44-byte local frame, then pops R4–R7 and the return address
                    // from the five words the prologue pushed.
                    ctx.R13 = ctx.R13 + 44;
                    uint ADDR_SP_20_0 = ctx.R13;
                    uint LR_tmp_0 = ADDR_SP_20_0;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(LR_tmp_0);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(LR_tmp_0 + 4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(LR_tmp_0 + 8);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(LR_tmp_0 + 12);
                    ADDR_0x020c77b2_4 = NTRModern.ARM9.Memory.Read32(LR_tmp_0 + 16);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(LR_tmp_0, 5, false);
                    // SP ends 20 bytes higher, back at the caller's value.
                    ctx.R13 = ADDR_SP_20_0 + 20;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ADDR_0x020c77b2_4, (ADDR_0x020c77b2_4 & 1u) != 0u);
                    // The usual exit: the popped address matches the entry LR with bit 0 cleared,
                    // so the loop ends and the CPSR write follows.
                    if ((ADDR_0x020c77b2_4 & ~1u) == R14_read_bit0) break;
                    // Any other popped address is compared against the labels in this routine.
                    // Nested range tests narrow it to one small switch, and a matching case jumps
                    // into the body.
                    uint tmp_jump_addr1_2 = ADDR_0x020c77b2_4 & ~1u;
                    if (tmp_jump_addr1_2 <= 34370294u) {
                        if (tmp_jump_addr1_2 <= 34370190u) {
                            if (tmp_jump_addr1_2 <= 34370166u) {
                                switch (tmp_jump_addr1_2) {
                                    case 34370164u: goto L2;
                                    case 34370166u: goto L3;

                                };
                            } else {
                                switch (tmp_jump_addr1_2) {
                                    case 34370188u: goto L4;
                                    case 34370190u: goto L5;

                                };
                            };
                        } else {
                            if (tmp_jump_addr1_2 <= 34370200u) {
                                switch (tmp_jump_addr1_2) {
                                    case 34370198u: goto L6;
                                    case 34370200u: goto L7;

                                };
                            } else {
                                switch (tmp_jump_addr1_2) {
                                    case 34370272u: goto L11;
                                    case 34370280u: goto L12;
                                    case 34370294u: goto L13;

                                };
                            };
                        };
                    } else {
                        if (tmp_jump_addr1_2 <= 34370444u) {
                            if (tmp_jump_addr1_2 <= 34370318u) {
                                switch (tmp_jump_addr1_2) {
                                    case 34370314u: goto L14;
                                    case 34370318u: goto L15;

                                };
                            } else {
                                switch (tmp_jump_addr1_2) {
                                    case 34370326u: goto L16;
                                    case 34370348u: goto L18;
                                    case 34370444u: goto L24;

                                };
                            };
                        } else {
                            if (tmp_jump_addr1_2 <= 34370494u) {
                                switch (tmp_jump_addr1_2) {
                                    case 34370476u: goto L25;
                                    case 34370494u: goto L26;

                                };
                            } else {
                                switch (tmp_jump_addr1_2) {
                                    case 34370498u: goto L27;
                                    case 34370504u: goto L28;

                                };
                            };
                        };
                    };
                    // A popped address equal to L31's address runs the epilogue again from the new
                    // stack position.
                    if (tmp_jump_addr1_2 == 34370540u) goto L31;
                    // Addresses from two bytes past the entry up to the end of this routine's
                    // range that match no label cannot be continued here, so they raise JumpError.
                    if (tmp_jump_addr1_2 - 34370106u < 478u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C7238", 34370544u, ADDR_0x020c77b2_4);
                    // Any address outside the routine is reached through the runtime's indirect
                    // jump. R14 is kept first and given to TailJump with the entry return address.
                    LR_tmp_0 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, ADDR_0x020c77b2_4);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, LR_tmp_0, R14_read_bit0);
                    // Leaves the loop after the indirect jump so the CPSR write still follows.
                    break;
                } while (true);
                L32:;
                // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address and keeps every
                // other bit unchanged.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ADDR_0x020c77b2_4 & 1u) << 5), 255);
            }
        }
    }
}
