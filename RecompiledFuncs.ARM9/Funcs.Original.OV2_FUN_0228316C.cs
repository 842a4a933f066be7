/*
 * Runs one ARM9 Thumb routine against the emulated CPU in ctx, with an object pointer passed in R0
 * and kept in R4. If the pointer at R4+48 is non-null and the signed word at R4+8 is above
 * 0xDC000, it reads an entry count from a byte table, builds that many entries, and stores them in
 * a 20-slot ring inside the object at R4+60. It then calls a function through each element of the
 * block at R4+48 and clears R4+48 and R4+52. Otherwise it moves R4+8 by the step at R4+24 and
 * checks thresholds and the value FUN_02034920 returns to decide whether to call FUN_020302FC with
 * R1 = 0 or 16. Registers, flags and the 60-byte stack frame live in ctx and emulated memory, and
 * any call site can be resumed after an unwind.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Register contract: R0 brings in the object pointer, R13 is the emulated stack pointer
        /// and R14 the caller's return address. On the normal paths R0 goes back as 0, and R4–R7
        /// are restored from the frame.
        /// </summary>
        public static void OV2_FUN_0228316C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0228316C);
            // Bit 0 of R14 marks a Thumb return. It is cleared here so the epilogue can compare a
            // popped pc against this address whatever that bit holds.
            uint _return_address = ((uint)ctx.R14 & ~1u);
            // With a resume pending, each TakePendingResume call tests one call-return address in
            // turn, and the first match jumps to that label, skipping the prologue. The frame at
            // R13 and R4–R7 must then already hold what that point expects. With no match,
            // execution starts at the top.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x02283196)) goto L_0x02283196; if (Recomp.TakePendingResume(0x022831A6)) goto L_0x022831A6; if (Recomp.TakePendingResume(0x022831A8)) goto L_0x022831A8; if (Recomp.TakePendingResume(0x022831C6)) goto L_0x022831C6; if (Recomp.TakePendingResume(0x022831C8)) goto L_0x022831C8; if (Recomp.TakePendingResume(0x022831E6)) goto L_0x022831E6; if (Recomp.TakePendingResume(0x022831F6)) goto L_0x022831F6; if (Recomp.TakePendingResume(0x02283210)) goto L_0x02283210; if (Recomp.TakePendingResume(0x0228321A)) goto L_0x0228321A; if (Recomp.TakePendingResume(0x0228321C)) goto L_0x0228321C; if (Recomp.TakePendingResume(0x02283222)) goto L_0x02283222; if (Recomp.TakePendingResume(0x0228322A)) goto L_0x0228322A; if (Recomp.TakePendingResume(0x0228322E)) goto L_0x0228322E; if (Recomp.TakePendingResume(0x0228323A)) goto L_0x0228323A; if (Recomp.TakePendingResume(0x02283240)) goto L_0x02283240; if (Recomp.TakePendingResume(0x0228327A)) goto L_0x0228327A; if (Recomp.TakePendingResume(0x02283296)) goto L_0x02283296; if (Recomp.TakePendingResume(0x022832AC)) goto L_0x022832AC; if (Recomp.TakePendingResume(0x022832B2)) goto L_0x022832B2; if (Recomp.TakePendingResume(0x022832C8)) goto L_0x022832C8; if (Recomp.TakePendingResume(0x022832D6)) goto L_0x022832D6; if (Recomp.TakePendingResume(0x022832DE)) goto L_0x022832DE; if (Recomp.TakePendingResume(0x022832E6)) goto L_0x022832E6; if (Recomp.TakePendingResume(0x022832EA)) goto L_0x022832EA; if (Recomp.TakePendingResume(0x022832F4)) goto L_0x022832F4; if (Recomp.TakePendingResume(0x022832FC)) goto L_0x022832FC; if (Recomp.TakePendingResume(0x02283316)) goto L_0x02283316; if (Recomp.TakePendingResume(0x02283334)) goto L_0x02283334; if (Recomp.TakePendingResume(0x02283338)) goto L_0x02283338; if (Recomp.TakePendingResume(0x0228334A)) goto L_0x0228334A; if (Recomp.TakePendingResume(0x0228334C)) goto L_0x0228334C; if (Recomp.TakePendingResume(0x02283358)) goto L_0x02283358; if (Recomp.TakePendingResume(0x0228335E)) goto L_0x0228335E; if (Recomp.TakePendingResume(0x02283370)) goto L_0x02283370; if (Recomp.TakePendingResume(0x02283374)) goto L_0x02283374; if (Recomp.TakePendingResume(0x02283376)) goto L_0x02283376; }
            // Each block adds its fetch cost through FetchCycles, taken branches and calls add
            // JumpCycles, and multi-word transfers subtract SequentialSaving. Any new path needs
            // matching charges to keep timing consistent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283160, 6, true);
            Recomp.NoteBlock(ctx, 0x0228316C);
            // Events are serviced here, at the loop heads 0x022831E6, 0x022832DE and 0x02283338,
            // once Cycles reaches NextEvent, so the loops still let scheduled events run between
            // iterations.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0228316C);
            }
            // Pushes R4–R7 and R14 into the 20 bytes below SP. R14 goes in the highest slot, which
            // the epilogue reads back as the pc.
            uint _frame_base = ((uint)ctx.R13);
            uint _store_addr = _frame_base - (uint)20;
            Memory.Write32(_store_addr + (uint)0, ctx.R4);
            Memory.Write32(_store_addr + (uint)4, ctx.R5);
            Memory.Write32(_store_addr + (uint)8, ctx.R6);
            Memory.Write32(_store_addr + (uint)12, ctx.R7);
            Memory.Write32(_store_addr + (uint)16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_store_addr, 5, true);
            ctx.R13 = _frame_base - (uint)20;
            // Reserves 60 bytes of locals. [0] and [4] are the fifth and sixth call arguments, [8]
            // the entry count, and [12] the saved R4+48 pointer. [16] and [20] hold the addresses
            // R5+8 and R5+12. +24, +36 and +48 are three 12-byte record buffers.
            ctx.R13 = ((uint)ctx.R13) - (uint)60;
            // R4 keeps the object pointer for the whole routine, which frees R0 for arguments and
            // results.
            ctx.R4 = ((uint)ctx.R0);
            // A null pointer at R4+48 skips the first FUN_020302FC call and goes straight to the
            // same test at 0x02283196, which then takes the non-build path.
            ctx.R0 = Word(ctx.R4 + 48);
            ctx.Z = ((uint)ctx.R0) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02283196, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02283160, 4, true);
                ctx.R0 = 20;
                // The byte is sign-extended, but only zero against nonzero matters here. Nonzero
                // skips the call and zero makes it.
                ctx.R0 = (uint)(sbyte)Memory.Read8(((uint)ctx.R4) + ((uint)ctx.R0));
                ctx.Z = ((uint)ctx.R0) == 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02283196, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02283180, 11, true);
                    // Argument setup for FUN_020302FC: R0 = word(R4+4) + 24, R1 = 0, R2 = 0, R3 =
                    // 1 << 12 = 4096, and stack words [0] and [4] zero. The halfword at R4+28 is
                    // cleared first. The identical setup recurs at 0x022832B2 and 0x0228335E.
                    ctx.R1 = 0;
                    Memory.Write16(((uint)ctx.R4) + (uint)28, ((ushort)((uint)ctx.R1)));
                    Memory.Write32(((uint)ctx.R13) + (uint)0, ((uint)ctx.R1));
                    Memory.Write32(((uint)ctx.R13) + (uint)4, ((uint)ctx.R1));
                    ctx.R0 = Word(ctx.R4 + 4);
                    ctx.R3 = 1;
                    ctx.V = (int)((ctx.R0 ^ (ctx.R0 + 24u)) & (24u ^ (ctx.R0 + 24u))) < 0;
                    ctx.R0 = ((uint)ctx.R0) + (uint)24;
                    ctx.R2 = 0;
                    ctx.N = (int)(ctx.R3 << 12) < 0;
                    ctx.Z = (ctx.R3 << 12) == 0;
                    ctx.C = (ctx.R3 & 1048576u) != 0;
                    ctx.R3 = ((uint)ctx.R3) << 12;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020302FC, true);
                    // R14 gets the return address with bit 0 set for Thumb. PushActiveCall records
                    // the site so an unwinding callee can resume at 0x02283196.
                    ctx.R14 = 0x02283197;
                    Recomp.PushActiveCall(0x02283196);
                    RecompiledFuncs.ARM9.Funcs.FUN_020302FC(ctx);
                    Recomp.PopActiveCall();
                    // If the callee is unwinding and this frame cannot resume at the return label,
                    // the routine returns at once. The frame and the saved R4–R7 stay in emulated
                    // memory.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283196)) return;
                }
            }
        L_0x02283196:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283180, 3, true);
            // The pointer is re-read into R2 because the call above may have changed R0–R3. At
            // 0x022831A8 the byte at R2+20 becomes the table index.
            ctx.R2 = Word(ctx.R4 + 48);
            ctx.Z = ((uint)ctx.R2) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x022831A6, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02283180, 2, true) + CPUTiming.FetchCycles(0x022831A0, 3, true);
                // 55 << 14 = 0xDC000 = 901120.
                ctx.R0 = 55;
                ctx.R1 = Word(ctx.R4 + 8);
                ctx.R0 = ((uint)ctx.R0) << 14;
                ctx.N = (int)(ctx.R1 - ctx.R0) < 0;
                ctx.Z = (((uint)ctx.R1) - ((uint)ctx.R0)) == 0;
                ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ (ctx.R1 - ctx.R0))) < 0;
                // Signed greater-than: !Z with N == V. For example, R4+8 = 0xDC001 goes to the
                // build at 0x022831A8, while 0xDC000 or any negative value falls to 0x022832FC.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022831A8, true);
                    goto L_0x022831A8;
                }
            }
        // Shared exit from the test above, reached when R4+48 is null or R4+8 is not above
        // 0xDC000. It leads to the step-and-threshold logic.
        L_0x022831A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022831A0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022832FC, true);
            goto L_0x022832FC;
        L_0x022831A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022831A0, 10, true);
            // R7 counts built entries from zero, and the word at R4+32 is cleared before building.
            ctx.R7 = 0;
            Memory.Write32(((uint)ctx.R4) + (uint)32, ((uint)ctx.R7));
            ctx.R0 = 20;
            // The signed byte at +20 of the R4+48 block is used as a signed index into the byte
            // table at 0x022838A4. A negative index reads before the table's start.
            ctx.R1 = (uint)(sbyte)Memory.Read8(((uint)ctx.R2) + ((uint)ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0228337C);
            ctx.R0 = 0x022838A4;
            ctx.R5 = Word(ctx.R4 + 60);
            // The signed table byte is the entry count, saved in [8] so the loop can compare
            // against it after calls overwrite R0.
            ctx.R0 = (uint)(sbyte)Memory.Read8(((uint)ctx.R0) + ((uint)ctx.R1));
            Memory.Write32(((uint)ctx.R13) + (uint)8, ((uint)ctx.R0));
            ctx.N = (int)(ctx.R0 - 0u) < 0;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ (ctx.R0 - 0u))) < 0;
            // N == V after comparing with 0 means signed >= 0. A count of 0 still takes the loop
            // path and builds nothing.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022831C8, true);
                goto L_0x022831C8;
            }
            // A negative count skips the loop. OV2_FUN_02283388 is called with R0 = R5 (the object
            // at R4+60) and R1 = -count, so a count of -3 passes 3. Teardown at 0x022832B2
            // follows.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022831A0, 2, true) + CPUTiming.FetchCycles(0x022831C0, 3, true);
            ctx.R1 = Word(ctx.R13 + 8);
            ctx.R0 = ((uint)ctx.R5);
            ctx.N = (int)(0u - ctx.R1) < 0;
            ctx.Z = (((uint)0) - ((uint)ctx.R1)) == 0;
            ctx.C = ((uint)0) >= ((uint)ctx.R1);
            ctx.V = (int)((0u ^ ctx.R1) & (0u ^ (0u - ctx.R1))) < 0;
            // Negation as 0 - R1. C and V follow a subtraction from zero.
            ctx.R1 = ((uint)0) - ((uint)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02283388, true);
            ctx.R14 = 0x022831C7;
            Recomp.PushActiveCall(0x022831C6);
            RecompiledFuncs.ARM9.Funcs.OV2_FUN_02283388(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022831C6)) return;
        L_0x022831C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022831C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022832B2, true);
            goto L_0x022832B2;
        L_0x022831C8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x022831C0, 12, true) + CPUTiming.FetchCycles(0x022831E0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02283380);
            // Copies the 12-byte record at 0x02283740 into [24..35] as a two-word transfer plus
            // one word. This copy is made once, before the loop, and serves as the template for
            // every entry.
            ctx.R3 = 0x02283740;
            ctx.R2 = ((uint)ctx.R13) + (uint)24;
            ctx.R0 = Memory.Read32(ctx.R3);
            ctx.R1 = Memory.Read32(ctx.R3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R3, 2, false);
            ctx.R3 = ((uint)ctx.R3) + (uint)8;
            Memory.Write32(((uint)ctx.R2) + (uint)0, ((uint)ctx.R0));
            Memory.Write32(((uint)ctx.R2) + (uint)4, ((uint)ctx.R1));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R2, 2, true);
            ctx.R2 = ((uint)ctx.R2) + (uint)8;
            ctx.R0 = Word(ctx.R3);
            Memory.Write32(((uint)ctx.R2) + (uint)0, ((uint)ctx.R0));
            // Stores the addresses R5+8 and R5+12 in [16] and [20]. Each slot is first written
            // with R5 and then overwritten with the offset address, so only R5+8 and R5+12 remain.
            ctx.R0 = ((uint)ctx.R5);
            Memory.Write32(((uint)ctx.R13) + (uint)16, ((uint)ctx.R0));
            ctx.R0 = ((uint)ctx.R0) + (uint)8;
            Memory.Write32(((uint)ctx.R13) + (uint)16, ((uint)ctx.R0));
            ctx.R0 = ((uint)ctx.R5);
            Memory.Write32(((uint)ctx.R13) + (uint)20, ((uint)ctx.R0));
            ctx.R0 = ((uint)ctx.R0) + (uint)12;
            Memory.Write32(((uint)ctx.R13) + (uint)20, ((uint)ctx.R0));
            // Jumps to the loop test first, so the body runs only while R7 < count.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022832AC, true);
            goto L_0x022832AC;
        L_0x022831E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022831E0, 8, true);
            // Head of the per-entry loop.
            Recomp.NoteBlock(ctx, 0x022831E6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x022831E6);
            }
            // Calls FUN_020CCAA0 with R0 = 39, R1 = 0, R2 = 0, R3 = 16, and stack word [0] set to
            // 0.
            ctx.R0 = 0;
            Memory.Write32(((uint)ctx.R13) + (uint)0, ((uint)ctx.R0));
            ctx.R0 = 39;
            ctx.R1 = 0;
            ctx.R2 = 0;
            ctx.R3 = 16;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ((uint)ctx.R3) == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x022831F7;
            Recomp.PushActiveCall(0x022831F6);
            RecompiledFuncs.ARM9.Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022831F6)) return;
        L_0x022831F6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x022831E0, 5, true) + CPUTiming.FetchCycles(0x02283200, 5, true);
            // Re-copies the template from [24] into [36] on every iteration, so the adjustment to
            // [40] below always starts from the template's second word and never accumulates.
            ctx.R3 = ((uint)ctx.R13) + (uint)24;
            ctx.R0 = Memory.Read32(ctx.R3);
            ctx.R1 = Memory.Read32(ctx.R3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R3, 2, false);
            ctx.R3 = ((uint)ctx.R3) + (uint)8;
            ctx.R2 = ((uint)ctx.R13) + (uint)36;
            Memory.Write32(((uint)ctx.R2) + (uint)0, ((uint)ctx.R0));
            Memory.Write32(((uint)ctx.R2) + (uint)4, ((uint)ctx.R1));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R2, 2, true);
            ctx.R2 = ((uint)ctx.R2) + (uint)8;
            ctx.R0 = Word(ctx.R3);
            Memory.Write32(((uint)ctx.R2) + (uint)0, ((uint)ctx.R0));
            // R1 is the ring index at R5+4. R1 << 2 is compared signed with 0, and Z || N != V
            // selects the non-positive case. Index 0 goes to 0x0228321C, and index 5 (R0 = 20)
            // continues here.
            ctx.R1 = Word(ctx.R5 + 4);
            ctx.R0 = ((uint)ctx.R1) << 2;
            ctx.N = (int)(ctx.R0 - 0u) < 0;
            ctx.Z = (((uint)ctx.R0) - 0) == 0;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ (ctx.R0 - 0u))) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228321C, true);
                goto L_0x0228321C;
            }
            // Positive index: FUN_020182C8 gets index << 14, so index 5 passes 81920.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283200, 3, true);
            ctx.N = (int)(ctx.R1 << 14) < 0;
            ctx.Z = (ctx.R1 << 14) == 0;
            ctx.C = (ctx.R1 & 262144u) != 0;
            ctx.R0 = ((uint)ctx.R1) << 14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
            ctx.R14 = 0x02283211;
            Recomp.PushActiveCall(0x02283210);
            RecompiledFuncs.ARM9.Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283210)) return;
        L_0x02283210:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283200, 5, true);
            // The result moves to R1 and R0 becomes 63 << 24 = 0x3F000000. FUN_02018F44 receives
            // the value as its second argument.
            ctx.R1 = ((uint)ctx.R0) + (uint)0;
            ctx.V = (int)((ctx.R0 ^ ctx.R1) & (0u ^ ctx.R1)) < 0;
            ctx.R0 = 63;
            ctx.N = (int)(ctx.R0 << 24) < 0;
            ctx.Z = (ctx.R0 << 24) == 0;
            ctx.C = (ctx.R0 & 256u) != 0;
            ctx.R0 = ((uint)ctx.R0) << 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
            ctx.R14 = 0x0228321B;
            Recomp.PushActiveCall(0x0228321A);
            RecompiledFuncs.ARM9.Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228321A)) return;
        L_0x0228321A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283200, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228322A, true);
            goto L_0x0228322A;
        L_0x0228321C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283200, 2, true) + CPUTiming.FetchCycles(0x02283220, 1, true);
            // Non-positive index: the same FUN_020182C8 call on index << 14.
            ctx.N = (int)(ctx.R1 << 14) < 0;
            ctx.Z = (ctx.R1 << 14) == 0;
            ctx.C = (ctx.R1 & 262144u) != 0;
            ctx.R0 = ((uint)ctx.R1) << 14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
            ctx.R14 = 0x02283223;
            Recomp.PushActiveCall(0x02283222);
            RecompiledFuncs.ARM9.Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283222)) return;
        L_0x02283222:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283220, 4, true);
            // Here the result stays in R0 and 0x3F000000 goes in R1, the reverse of the other
            // branch, and FUN_02019174 is called instead.
            ctx.R1 = 63;
            ctx.N = (int)(ctx.R1 << 24) < 0;
            ctx.Z = (ctx.R1 << 24) == 0;
            ctx.C = (ctx.R1 & 256u) != 0;
            ctx.R1 = ((uint)ctx.R1) << 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
            ctx.R14 = 0x0228322B;
            Recomp.PushActiveCall(0x0228322A);
            RecompiledFuncs.ARM9.Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228322A)) return;
        L_0x0228322A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283220, 2, true);
            // Both branches meet here. FUN_020189D8 is called with R0 holding the previous call's
            // result.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
            ctx.R14 = 0x0228322F;
            Recomp.PushActiveCall(0x0228322E);
            RecompiledFuncs.ARM9.Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228322E)) return;
        L_0x0228322E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283220, 6, true);
            // Subtracts the returned R0 from the copy's second word at [40], with unsigned
            // wraparound. For example, 10 - 12 leaves 0xFFFFFFFE.
            ctx.R1 = Word(ctx.R13 + 40);
            ctx.C = ((uint)ctx.R1) >= ((uint)ctx.R0);
            ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ (ctx.R1 - ctx.R0))) < 0;
            ctx.R0 = ((uint)ctx.R1) - (uint)ctx.R0;
            Memory.Write32(((uint)ctx.R13) + (uint)40, ((uint)ctx.R0));
            // FUN_02026998 is called with R0 = 20. Its result is kept in R6 as the new entry and
            // may be 0.
            ctx.R0 = 20;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ((uint)ctx.R0) == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0228323B;
            Recomp.PushActiveCall(0x0228323A);
            RecompiledFuncs.ARM9.Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228323A)) return;
        L_0x0228323A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283220, 3, true);
            // R0 still equals R6 here, so FUN_02026E04 gets the same value FUN_02026998 returned.
            ctx.R6 = ((uint)ctx.R0) + (uint)0;
            ctx.N = ((int)((uint)ctx.R6)) < 0;
            ctx.Z = (((uint)ctx.R6) == 0);
            ctx.C = ((uint)ctx.R6 < (uint)ctx.R0);
            ctx.V = (int)((ctx.R0 ^ ctx.R6) & (0u ^ ctx.R6)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x02283241;
            Recomp.PushActiveCall(0x02283240);
            RecompiledFuncs.ARM9.Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283240)) return;
        L_0x02283240:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283240, 6, true);
            // Writes 20 and then 1 into the first two words at the pointer FUN_02026E04 returns.
            // This happens before R6 is tested for zero.
            ctx.R1 = 20;
            Memory.Write32(((uint)ctx.R0) + (uint)0, ((uint)ctx.R1));
            ctx.R1 = 1;
            Memory.Write32(((uint)ctx.R0) + (uint)4, ((uint)ctx.R1));
            // A zero R6 skips initialising the entry and jumps to store 0 into the ring slot.
            ctx.Z = (((uint)ctx.R6) == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0228327A, true); }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02283240, 10, true) + CPUTiming.FetchCycles(0x02283260, 13, true);
                // Copies the adjusted record from [36] into [48], and R12 keeps its address as the
                // second argument for FUN_02095118.
                ctx.R2 = ((uint)ctx.R13) + (uint)36;
                ctx.R0 = Memory.Read32(ctx.R2);
                ctx.R1 = Memory.Read32(ctx.R2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R2, 2, false);
                ctx.R2 = ((uint)ctx.R2) + (uint)8;
                ctx.R3 = ((uint)ctx.R13) + (uint)48;
                ctx.R12 = ((uint)ctx.R3);
                Memory.Write32(((uint)ctx.R3) + (uint)0, ((uint)ctx.R0));
                Memory.Write32(((uint)ctx.R3) + (uint)4, ((uint)ctx.R1));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R3, 2, true);
                ctx.R3 = ((uint)ctx.R3) + (uint)8;
                ctx.R0 = Word(ctx.R2);
                Memory.Write32(((uint)ctx.R3) + (uint)0, ((uint)ctx.R0));
                ctx.R0 = Word(ctx.R5 + 4);
                // Rounds the index toward zero to a multiple of 4: adding (index >> 1 arithmetic)
                // >>> 30 gives 3 only for negatives, and >> 2 << 2 then truncates. Index 7 gives
                // 4, and -5 gives -4. The result is a byte offset, so indexes 0–3 read R5+20 and
                // 4–7 read R5+24.
                ctx.R1 = ((uint)((int)((uint)ctx.R0) >> 1));
                ctx.R1 = ((uint)ctx.R1) >> 30;
                ctx.R1 = ((uint)ctx.R0) + (uint)ctx.R1;
                ctx.R0 = ((uint)((int)((uint)ctx.R1) >> 2));
                ctx.R0 = ((uint)ctx.R0) << 2;
                ctx.R0 = ((uint)ctx.R5) + (uint)ctx.R0;
                ctx.R0 = Word(ctx.R0 + 20);
                ctx.R1 = ((uint)ctx.R12);
                // Fills the entry: +4 gets the word chosen above and +0 gets the constant
                // 0x02283A24. Then FUN_02095118 runs with R0 = entry+8 and R1 = the copy at [48].
                Memory.Write32(((uint)ctx.R6) + (uint)4, ((uint)ctx.R0));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02283384);
                ctx.R0 = 0x02283A24;
                Memory.Write32(((uint)ctx.R6) + (uint)0, ((uint)ctx.R0));
                ctx.R0 = ((uint)ctx.R6);
                ctx.R0 = ((uint)ctx.R0) + (uint)8;
                ctx.N = ((int)((uint)ctx.R0)) < 0;
                ctx.Z = (((uint)ctx.R0) == 0);
                ctx.C = ((uint)ctx.R0 < (uint)((uint)ctx.R6));
                ctx.V = ((((uint)ctx.R6 ^ (uint)ctx.R0) & ((0x00000008 ^ (uint)ctx.R0)))) >> 31 != 0;
                // The flags come from the add of 8 that forms R0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
                ctx.R14 = 0x0228327B;
                Recomp.PushActiveCall(0x0228327A);
                RecompiledFuncs.ARM9.Funcs.FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228327A)) return;
            }
        L_0x0228327A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283260, 3, true) + CPUTiming.FetchCycles(0x02283280, 6, true);
            // Stores R6 (possibly 0) into slot word(R5+4) of the word array at R5+40. Index 3
            // writes R5+52.
            ctx.R0 = Word(ctx.R5 + 4);
            ctx.R0 = ((uint)ctx.R0) << 2;
            ctx.R0 = ((uint)ctx.R5) + (uint)ctx.R0;
            Memory.Write32(((uint)ctx.R0) + (uint)40, ((uint)ctx.R6));
            ctx.R0 = Word(ctx.R5 + 4);
            // Advances the ring index and writes it back before the range test, so the slot chosen
            // above is the old index.
            ctx.R0 = ((uint)ctx.R0) + (uint)1;
            Memory.Write32(((uint)ctx.R5) + (uint)4, ((uint)ctx.R0));
            ctx.N = (int)(ctx.R0 - 20u) < 0;
            ctx.V = (int)((ctx.R0 ^ 20u) & (ctx.R0 ^ (ctx.R0 - 20u))) < 0;
            // N != V means the new index is signed less than 20, and nothing more is done. At 20
            // the index resets to 0 and OV2_FUN_02282DBC(R5) runs. For example, 19 becomes 20,
            // which wraps.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02283296, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02283280, 5, true);
                ctx.R0 = 0;
                Memory.Write32(((uint)ctx.R5) + (uint)4, ((uint)ctx.R0));
                ctx.R0 = ((uint)ctx.R5) + (uint)0;
                ctx.N = ((int)((uint)ctx.R0)) < 0;
                ctx.Z = (((uint)ctx.R0) == 0);
                ctx.C = ((uint)ctx.R0 < (uint)((uint)ctx.R5));
                ctx.V = ((((uint)ctx.R5 ^ (uint)ctx.R0) & ((0x00000000 ^ (uint)ctx.R0)))) >> 31 != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02282DBC, true);
                ctx.R14 = 0x02283297;
                Recomp.PushActiveCall(0x02283296);
                RecompiledFuncs.ARM9.Funcs.OV2_FUN_02282DBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283296)) return;
            }
        L_0x02283296:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283280, 5, true) + CPUTiming.FetchCycles(0x022832A0, 6, true);
            // Counts one built entry in R7 and increments the words at R5+8 and R5+12 through the
            // saved addresses. The address is reloaded from the frame for each write because R0 is
            // reused.
            ctx.R0 = Word(ctx.R13 + 16);
            ctx.R7 = ((uint)ctx.R7) + (uint)1;
            ctx.R0 = Word(ctx.R0);
            ctx.R1 = ((uint)ctx.R0) + (uint)1;
            ctx.R0 = Word(ctx.R13 + 16);
            Memory.Write32(((uint)ctx.R0) + (uint)0, ((uint)ctx.R1));
            ctx.R0 = Word(ctx.R13 + 20);
            ctx.R0 = Word(ctx.R0);
            ctx.R1 = ((uint)ctx.R0) + (uint)1;
            ctx.R0 = Word(ctx.R13 + 20);
            Memory.Write32(((uint)ctx.R0) + (uint)0, ((uint)ctx.R1));
        L_0x022832AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832A0, 3, true);
            // Loop test: signed R7 < count from [8]. Equal or greater leaves for teardown.
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.N = (int)(ctx.R7 - ctx.R0) < 0;
            ctx.C = ((uint)ctx.R7) >= ((uint)ctx.R0);
            ctx.V = (int)((ctx.R7 ^ ctx.R0) & (ctx.R7 ^ (ctx.R7 - ctx.R0))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022831E6, true);
                goto L_0x022831E6;
            }
        L_0x022832B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832A0, 7, true) + CPUTiming.FetchCycles(0x022832C0, 4, true);
            // Teardown repeats the FUN_020302FC call with the same arguments as the entry-time
            // call.
            ctx.R1 = 0;
            Memory.Write16(((uint)ctx.R4) + (uint)28, ((ushort)((uint)ctx.R1)));
            Memory.Write32(((uint)ctx.R13) + (uint)0, ((uint)ctx.R1));
            Memory.Write32(((uint)ctx.R13) + (uint)4, ((uint)ctx.R1));
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R3 = 1;
            ctx.V = (int)((ctx.R0 ^ (ctx.R0 + 24u)) & (24u ^ (ctx.R0 + 24u))) < 0;
            ctx.R0 = ((uint)ctx.R0) + (uint)24;
            ctx.R2 = 0;
            ctx.N = (int)(ctx.R3 << 12) < 0;
            ctx.Z = (ctx.R3 << 12) == 0;
            ctx.C = (ctx.R3 & 1048576u) != 0;
            ctx.R3 = ((uint)ctx.R3) << 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020302FC, true);
            ctx.R14 = 0x022832C9;
            Recomp.PushActiveCall(0x022832C8);
            RecompiledFuncs.ARM9.Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022832C8)) return;
        L_0x022832C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832C0, 7, true);
            // 6 << 10 = 6144 is stored as the step at R4+24. This is the value 0x02283316 later
            // compares against to pick the 30 << 12 threshold.
            ctx.R0 = 6;
            ctx.N = (int)(ctx.R0 << 10) < 0;
            ctx.Z = (ctx.R0 << 10) == 0;
            ctx.C = (ctx.R0 & 4194304u) != 0;
            ctx.R0 = ((uint)ctx.R0) << 10;
            Memory.Write32(((uint)ctx.R4) + (uint)24, ((uint)ctx.R0));
            // The block pointer is saved in [12] because R0 is replaced by FUN_02026E04's result
            // and the pointer is needed again for FUN_02026CE8.
            ctx.R0 = Word(ctx.R4 + 48);
            Memory.Write32(((uint)ctx.R13) + (uint)12, ((uint)ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x022832D7;
            Recomp.PushActiveCall(0x022832D6);
            RecompiledFuncs.ARM9.Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022832D6)) return;
        L_0x022832D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832C0, 4, true);
            // R6 walks the block from its start, and the result of FUN_02026E04 supplies R7 as the
            // stride and R5 as the element count.
            ctx.R6 = Word(ctx.R13 + 12);
            ctx.R7 = Word(ctx.R0);
            ctx.R5 = Word(ctx.R0 + 4);
            // Enters at the count test, so a count of 0 calls nothing.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022832EA, true);
            goto L_0x022832EA;
        L_0x022832DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832C0, 1, true) + CPUTiming.FetchCycles(0x022832E0, 3, true);
            Recomp.NoteBlock(ctx, 0x022832DE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x022832DE);
            }
            // Each element is passed in R0, and the function address is the first word of the
            // table its first word points to. LookupFunc maps that address to a handler, and
            // JumpCycles takes the Thumb state from bit 0 of the address.
            ctx.R0 = ((uint)ctx.R6) + (uint)0;
            ctx.N = ((int)((uint)ctx.R0)) < 0;
            ctx.Z = (((uint)ctx.R0) == 0);
            ctx.C = ((uint)ctx.R0 < (uint)((uint)ctx.R6));
            ctx.V = ((((uint)ctx.R6 ^ (uint)ctx.R0) & (((uint)0 ^ (uint)ctx.R0)))) >> 31 != 0;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            ctx.R14 = 0x022832E7;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 0x022832E7;
            // After the indirect call, an unwind that cannot resume at 0x022832E6 returns at once,
            // like the direct call sites.
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022832E6)) return;
        L_0x022832E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832E0, 2, true);
            // Moves to the next element by the stride and counts one element off.
            ctx.R6 = ((uint)ctx.R6) + (uint)ctx.R7;
            ctx.R5 = ((uint)ctx.R5) - (uint)1;
        L_0x022832EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832E0, 2, true);
            ctx.N = (int)(ctx.R5 - 0u) < 0;
            ctx.Z = (((uint)ctx.R5) - 0) == 0;
            ctx.C = ((uint)ctx.R5) >= ((uint)0);
            ctx.V = (int)((ctx.R5 ^ 0u) & (ctx.R5 ^ (ctx.R5 - 0u))) < 0;
            // Only Z is tested, so the loop runs until R5 is exactly 0. A count that starts
            // negative decrements through the whole 32-bit range.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022832DE, true);
                goto L_0x022832DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832E0, 3, true);
            // Calls FUN_02026CE8 with the block pointer saved in [12].
            ctx.R0 = Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x022832F5;
            Recomp.PushActiveCall(0x022832F4);
            RecompiledFuncs.ARM9.Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022832F4)) return;
        L_0x022832F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832E0, 4, true);
            // Clears the pointer at R4+48 and the word at R4+52, then exits with R0 = 0.
            ctx.R0 = 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ((uint)ctx.R0) == 0;
            Memory.Write32(((uint)ctx.R4) + (uint)48, ((uint)ctx.R0));
            Memory.Write32(((uint)ctx.R4) + (uint)52, ((uint)ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02283376, true);
            goto L_0x02283376;
        L_0x022832FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022832E0, 2, true) + CPUTiming.FetchCycles(0x02283300, 2, true);
            // The byte at R4+20 picks the direction: nonzero adds the step at R4+24 to R4+8, and
            // zero subtracts it at 0x02283316.
            ctx.R1 = 20;
            ctx.R0 = (uint)(sbyte)Memory.Read8(((uint)ctx.R4) + ((uint)ctx.R1));
            ctx.Z = ((uint)ctx.R0) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02283316, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02283300, 8, true);
                ctx.R1 = Word(ctx.R4 + 8);
                ctx.R0 = Word(ctx.R4 + 24);
                // Stores the increased value back to R4+8 before the threshold test.
                ctx.R1 = ((uint)ctx.R1) + (uint)ctx.R0;
                ctx.R0 = 230;
                ctx.R0 = ((uint)ctx.R0) << 12;
                Memory.Write32(((uint)ctx.R4) + (uint)8, ((uint)ctx.R1));
                ctx.N = (int)(ctx.R1 - ctx.R0) < 0;
                ctx.Z = (((uint)ctx.R1) - ((uint)ctx.R0)) == 0;
                ctx.C = ((uint)ctx.R1) >= ((uint)ctx.R0);
                ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ (ctx.R1 - ctx.R0))) < 0;
                // 230 << 12 = 0xE6000 = 942080. Signed at or below it returns 0 without a call.
                // For example, 0xE0000 + 0x1800 = 0xE1800 returns, while anything above goes to
                // 0x0228335E.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02283374, true);
                    goto L_0x02283374;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02283300, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228335E, true);
                goto L_0x0228335E;
            }
        L_0x02283316:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283300, 5, true) + CPUTiming.FetchCycles(0x02283320, 3, true);
            // Subtracts the step from R4+8, keeps the result in R3 and stores it. Comparing R2
            // with 6144 selects the threshold.
            ctx.R0 = Word(ctx.R4 + 8);
            ctx.R2 = Word(ctx.R4 + 24);
            ctx.R3 = ((uint)ctx.R0) - (uint)ctx.R2;
            ctx.R0 = 6;
            ctx.R0 = ((uint)ctx.R0) << 10;
            Memory.Write32(((uint)ctx.R4) + (uint)8, ((uint)ctx.R3));
            // Only equality matters: a step of exactly 6144 uses 30 << 12, and any other step goes
            // to 0x0228334C.
            ctx.Z = (((uint)ctx.R2) - ((uint)ctx.R0)) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228334C, true);
                goto L_0x0228334C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283320, 4, true);
            // 30 << 12 = 0x1E000 = 122880. Signed R3 at or above it returns 0.
            ctx.R0 = 30;
            ctx.R0 = ((uint)ctx.R0) << 12;
            ctx.N = (int)(ctx.R3 - ctx.R0) < 0;
            ctx.C = ((uint)ctx.R3) >= ((uint)ctx.R0);
            ctx.V = (int)((ctx.R3 ^ ctx.R0) & (ctx.R3 ^ (ctx.R3 - ctx.R0))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02283374, true);
                goto L_0x02283374;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283320, 3, true);
            ctx.R0 = 100;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ((uint)ctx.R0) == 0;
            // FUN_02034920 is called with R0 = 100, and its result drives an unsigned comparison.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
            ctx.R14 = 0x02283335;
            Recomp.PushActiveCall(0x02283334);
            RecompiledFuncs.ARM9.Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283334)) return;
        L_0x02283334:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283320, 2, true);
            // A result of 90 or more (for example 95) goes through 0x0228334A to the R1 = 0 call.
            // Below 90 falls into 0x02283338.
            ctx.C = ((uint)ctx.R0) >= ((uint)90);
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228334A, true);
                goto L_0x0228334A;
            }
        L_0x02283338:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283320, 4, true) + CPUTiming.FetchCycles(0x02283340, 5, true);
            Recomp.NoteBlock(ctx, 0x02283338);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02283338);
            }
            // R1 = 16 is written to the halfword at R4+28 and passed as R1. R3 = 16 << 8 = 4096 is
            // the same value the other call sites pass, and control then joins the shared call at
            // 0x02283370.
            ctx.R1 = 16;
            Memory.Write16(((uint)ctx.R4) + (uint)28, ((ushort)((uint)ctx.R1)));
            ctx.R2 = 0;
            Memory.Write32(((uint)ctx.R13) + (uint)0, ((uint)ctx.R2));
            Memory.Write32(((uint)ctx.R13) + (uint)4, ((uint)ctx.R2));
            ctx.R0 = Word(ctx.R4 + 4);
            // R3 is derived from R1 here, so R1 must be 16 at this point.
            ctx.R3 = ((uint)ctx.R1) << 8;
            ctx.N = (int)(ctx.R0 + 24u) < 0;
            ctx.Z = (ctx.R0 + 24u) == 0;
            ctx.C = (ctx.R0 + 24u) < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ (ctx.R0 + 24u)) & (24u ^ (ctx.R0 + 24u))) < 0;
            ctx.R0 = ((uint)ctx.R0) + (uint)24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02283370, true);
            goto L_0x02283370;
        L_0x0228334A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283340, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228335E, true);
            goto L_0x0228335E;
        L_0x0228334C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283340, 3, true);
            // Reached from 0x022832FC, where R1 was set to 20, so the limit is 20 << 11 = 40960 =
            // 0xA000. Signed R3 at or above it returns 0.
            ctx.R0 = ((uint)ctx.R1) << 11;
            ctx.N = (int)(ctx.R3 - ctx.R0) < 0;
            ctx.C = ((uint)ctx.R3) >= ((uint)ctx.R0);
            ctx.V = (int)((ctx.R3 ^ ctx.R0) & (ctx.R3 ^ (ctx.R3 - ctx.R0))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02283374, true);
                goto L_0x02283374;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283340, 3, true);
            // Same call as at 0x02283334 with a lower cutoff: unsigned 60 or more goes to
            // 0x0228335E, and less goes back to 0x02283338.
            ctx.R0 = 100;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ((uint)ctx.R0) == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
            ctx.R14 = 0x02283359;
            Recomp.PushActiveCall(0x02283358);
            RecompiledFuncs.ARM9.Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283358)) return;
        L_0x02283358:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283340, 2, true);
            // Below 60 branches backward to 0x02283338, whose block services events.
            ctx.C = ((uint)ctx.R0) >= ((uint)60);
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0228335E, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02283340, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02283338, true);
                goto L_0x02283338;
            }
        L_0x0228335E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283340, 1, true) + CPUTiming.FetchCycles(0x02283360, 8, true);
            // Sets up the R1 = 0 variant of the FUN_020302FC call and clears the halfword at
            // R4+28. It falls through into the shared call site.
            ctx.R1 = 0;
            Memory.Write16(((uint)ctx.R4) + (uint)28, ((ushort)((uint)ctx.R1)));
            Memory.Write32(((uint)ctx.R13) + (uint)0, ((uint)ctx.R1));
            Memory.Write32(((uint)ctx.R13) + (uint)4, ((uint)ctx.R1));
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R3 = 1;
            ctx.V = (int)((ctx.R0 ^ (ctx.R0 + 24u)) & (24u ^ (ctx.R0 + 24u))) < 0;
            ctx.R0 = ((uint)ctx.R0) + (uint)24;
            ctx.R2 = 0;
            ctx.N = (int)(ctx.R3 << 12) < 0;
            ctx.Z = (ctx.R3 << 12) == 0;
            ctx.C = (ctx.R3 & 1048576u) != 0;
            ctx.R3 = ((uint)ctx.R3) << 12;
        L_0x02283370:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283360, 2, true);
            // Shared call used by both the R1 = 0 and R1 = 16 setups.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020302FC, true);
            ctx.R14 = 0x02283375;
            Recomp.PushActiveCall(0x02283374);
            RecompiledFuncs.ARM9.Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283374)) return;
        L_0x02283374:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283360, 1, true);
            // Every normal exit path passes through here or 0x022832F4 and returns R0 = 0.
            ctx.R0 = 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ((uint)ctx.R0) == 0;
        L_0x02283376:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02283360, 2, true);
            // Drops the 60-byte locals, then pops R4–R7 and the saved R14 as the target pc. The
            // emulated SP ends 80 bytes above the value it held after both allocations.
            ctx.R13 = ((uint)ctx.R13) + (uint)60;
            uint _pop_base = ctx.R13;
            ctx.R4 = Memory.Read32(_pop_base + (uint)0);
            ctx.R5 = Memory.Read32(_pop_base + (uint)4);
            ctx.R6 = Memory.Read32(_pop_base + (uint)8);
            ctx.R7 = Memory.Read32(_pop_base + (uint)12);
            uint _pop_pc = Memory.Read32(_pop_base + (uint)16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_base, 5, false);
            ctx.R13 = _pop_base + (uint)20;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pop_pc, (_pop_pc & 1) != 0);
            // A pop to the caller's return address ends the routine, and after_call sets the Thumb
            // bit from the popped value.
            if ((_pop_pc & ~1u) == _return_address) goto after_call;
            // A popped address that names a label in this routine continues there.
            switch (_pop_pc & ~1u)
            {
                case 0x02283196: goto L_0x02283196;
                case 0x022831A6: goto L_0x022831A6;
                case 0x022831A8: goto L_0x022831A8;
                case 0x022831C8: goto L_0x022831C8;
                case 0x022831E6: goto L_0x022831E6;
                case 0x0228321C: goto L_0x0228321C;
                case 0x0228322A: goto L_0x0228322A;
                case 0x0228327A: goto L_0x0228327A;
                case 0x02283296: goto L_0x02283296;
                case 0x022832AC: goto L_0x022832AC;
                case 0x022832B2: goto L_0x022832B2;
                case 0x022832DE: goto L_0x022832DE;
                case 0x022832E6: goto L_0x022832E6;
                case 0x022832EA: goto L_0x022832EA;
                case 0x022832FC: goto L_0x022832FC;
                case 0x02283316: goto L_0x02283316;
                case 0x02283338: goto L_0x02283338;
                case 0x0228334A: goto L_0x0228334A;
                case 0x0228334C: goto L_0x0228334C;
                case 0x0228335E: goto L_0x0228335E;
                case 0x02283370: goto L_0x02283370;
                case 0x02283374: goto L_0x02283374;
                case 0x02283376: goto L_0x02283376;
            }
            // Any other address strictly between the entry and 0x02283388 is not a valid target,
            // so JumpError is thrown.
            if ((_pop_pc & ~1u) > 0x0228316C && (_pop_pc & ~1u) < 0x02283388)
            {
                throw Recomp.JumpError("OV2_FUN_0228316C", 0x02283378, _pop_pc);
            }
            // Addresses outside the routine are dispatched through IndirectJump, and TailJump then
            // continues with the R14 captured before that jump and the original return address.
            var _jump_to = ctx.R14;
            Recomp.IndirectJump(ctx, _pop_pc);
            Recomp.TailJump(ctx, _jump_to, _return_address);
        // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return address, keeping the other bits.
        after_call:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pop_pc & 1) << 5), 0xff);
        }
    }
}
