/*
 * Runs one guest ARM9 Thumb routine against the emulated register context ctx. R5 keeps the
 * pointer passed in R0 throughout, and the routine holds a 96-byte stack frame: 24 bytes of saved
 * R3–R7 and R14, plus 72 bytes of locals. It builds four signed halfwords from callee results and
 * clamps them against 160. It then scans a grid of 160-byte rows backwards from column 159 for a
 * non-zero byte, clips a rectangle and hands each of its rows to a callee. Next it derives words
 * at R5+200, +204 and +208 from signed halfwords and finishes with a run of stores into the
 * object. Blocks charge their cycle cost to Scheduler.Cycles, call sites can be re-entered through
 * the resume list at entry, and the epilogue either returns to the caller or dispatches the popped
 * target.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes all guest state through ctx: R0 is the only input register read before being
            /// overwritten, and on a normal exit R3–R7 and R13 hold their entry values again, while
            /// R0–R2, R14 and the flags carry whatever the last steps left.
            /// </summary>
            public static void FUN_020A37F0(LibRecomp.RecompContext ctx)
            {
                // Runs before the resume check, so the entry is noted both for a fresh call and
                // for a resumed one.
                LibRecomp.ARM9.Recomp.NoteEntry(0x020a37f0);
                // Read before any call replaces R14. Masking bit 0 drops the Thumb marker, so an
                // R14 of 0x02001235 gives 0x02001234. The epilogue compares the popped target with
                // this value to tell a plain return from a dispatch.
                uint return_address = ctx.R14 & 0xfffffffe;
                // With a resume pending, the addresses are tried in ascending order, and the first
                // TakePendingResume that returns true jumps into the body at that label, bypassing
                // the prologue and every step before the label. If none matches, control falls
                // through to the normal entry with the resume still pending.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    // The listed addresses are the return points pushed with PushActiveCall at
                    // each call site, such as 0x020a3802, plus the heads of the branches and loops
                    // inside the body.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3802)) goto label_0x020a3802;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a380a)) goto label_0x020a380a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3822)) goto label_0x020a3822;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3830)) goto label_0x020a3830;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3846)) goto label_0x020a3846;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a385e)) goto label_0x020a385e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3872)) goto label_0x020a3872;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3878)) goto label_0x020a3878;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a388a)) goto label_0x020a388a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a388e)) goto label_0x020a388e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a389c)) goto label_0x020a389c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a38a4)) goto label_0x020a38a4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a38e6)) goto label_0x020a38e6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a38fa)) goto label_0x020a38fa;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3924)) goto label_0x020a3924;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3936)) goto label_0x020a3936;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3950)) goto label_0x020a3950;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a395a)) goto label_0x020a395a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3962)) goto label_0x020a3962;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3966)) goto label_0x020a3966;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a396c)) goto label_0x020a396c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3978)) goto label_0x020a3978;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3980)) goto label_0x020a3980;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39a0)) goto label_0x020a39a0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39aa)) goto label_0x020a39aa;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39ac)) goto label_0x020a39ac;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39b2)) goto label_0x020a39b2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39ba)) goto label_0x020a39ba;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39be)) goto label_0x020a39be;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39d2)) goto label_0x020a39d2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39dc)) goto label_0x020a39dc;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39de)) goto label_0x020a39de;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39e4)) goto label_0x020a39e4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39ec)) goto label_0x020a39ec;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a39f0)) goto label_0x020a39f0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a0a)) goto label_0x020a3a0a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a14)) goto label_0x020a3a14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a16)) goto label_0x020a3a16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a1c)) goto label_0x020a3a1c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a24)) goto label_0x020a3a24;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a28)) goto label_0x020a3a28;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a3e)) goto label_0x020a3a3e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a46)) goto label_0x020a3a46;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a5c)) goto label_0x020a3a5c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a6e)) goto label_0x020a3a6e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3a90)) goto label_0x020a3a90;
                }
                // Charges fetch cycles for the first block before any of its work runs. Each
                // FetchCycles pair splits the instruction count between two addresses 0x20 apart,
                // a pattern repeated at the top of most blocks below.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a37e0, 8, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3800, 1, thumb: true);
                // The event check runs once per block entry. HandleEvents is called only after the
                // accumulated Cycles has reached NextEvent.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a37f0);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a37f0);
                // Emulates pushing R3–R7 and R14: six words are written upward from SP-24, so the
                // saved R14 lands at SP-4. The epilogue pops them from the same addresses in the
                // same order, and its return target is the word stored here from R14.
                uint var_ra = ctx.R13;
                uint ptr = var_ra - 24;
                NTRModern.ARM9.Memory.Write32(ptr, ctx.R3);
                NTRModern.ARM9.Memory.Write32(ptr + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ptr + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(ptr + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(ptr + 16, ctx.R7);
                NTRModern.ARM9.Memory.Write32(ptr + 20, ctx.R14);
                // The six sequential stores are accounted by subtracting SequentialSaving from the
                // cycle total.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ptr, 6, true);
                // SP drops 24 bytes for the saved registers and then 72 more for locals. Locals
                // used below are words at SP+0 and SP+4, halfwords from SP+8 to SP+23, and result
                // areas at SP+20, SP+24, SP+36, SP+48 and SP+60 handed to callees in R0.
                ctx.R13 = var_ra - 24;
                ctx.R13 = ctx.R13 - 72;
                // 70 << 2 = 280, so R1 becomes R5 + 280, the same offset that the halfword store
                // to the object uses near the end.
                ctx.R1 = 70;
                // R5 holds the incoming R0 for the whole body. Every later object offset (109,
                // 188, 200, 224, 240 to 262, 280, 282) is formed from it, so the code relies on R5
                // surviving each call.
                ctx.R5 = ctx.R0;
                ctx.R1 = ctx.R1 << 2;
                ctx.R0 = ctx.R13 + 20;
                // The add sets N, Z, C and V the way a Thumb ADDS does: C is the unsigned carry
                // (the sum wrapped below A) and V is signed overflow (both operands share a sign
                // the result lacks). Example: A = 0x7FFFFFF0 with B = 0x118 gives 0x80000108, so
                // N=1, C=0, V=1.
                uint A = ctx.R5;
                uint B = ctx.R1;
                uint lr0 = A + B;
                ctx.N = (int)lr0 < 0;
                ctx.Z = lr0 == 0;
                ctx.C = lr0 < A;
                ctx.V = (int)((A ^ lr0) & (B ^ lr0)) < 0;
                ctx.R1 = lr0;
                // The call pattern used at every call site: charge the branch, set R14 to the
                // return point with bit 0 set so the return lands in Thumb state, record the call
                // site on the active-call stack, run the callee and pop the record. Here R0 =
                // SP+20 and R1 = R5 + 280.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02056e50, thumb: true);
                // 0x020a3803 is the return point 0x020a3802 with the Thumb bit added; the same
                // address without the bit is pushed as the active call and listed for resume.
                ctx.R14 = 0x020a3803;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3802);
                RecompiledFuncs.ARM9.Funcs.FUN_02056E50(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this call site, the method
                // returns at once. The epilogue does not run in that case, so the registers saved
                // at entry are not popped by this method.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3802)) return;
            label_0x020a3802:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3800, 4, thumb: true);
                // Second call: R0 = SP+60 and R1 = R5. The word read from SP+64 afterwards sits
                // four bytes into this area.
                ctx.R0 = ctx.R13 + 60;
                // Adding zero copies R5 into R1 with flags set as a flag-setting move. C and V
                // always come out clear, because the sum never wraps and a zero operand cannot
                // overflow.
                uint A1 = ctx.R5;
                uint B1 = 0;
                uint lr1 = A1 + B1;
                ctx.N = (int)lr1 < 0;
                ctx.Z = lr1 == 0;
                ctx.C = lr1 < A1;
                ctx.V = (int)((A1 ^ lr1) & (B1 ^ lr1)) < 0;
                ctx.R1 = lr1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4df4, thumb: true);
                ctx.R14 = 0x020a380b;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a380a);
                RecompiledFuncs.ARM9.Funcs.FUN_020C4DF4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a380a)) return;
            label_0x020a380a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3800, 11, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3820, 1, thumb: true);
                // Shifting the word left 4 and then arithmetically right 16 yields its bits 12 to
                // 27 as a sign-extended 16-bit value. Example: 0x00035000 << 4 = 0x00350000, and
                // >> 16 gives 0x35 = 53.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64);
                // R4 = SP+8 is the base of the halfword block. Offsets +8, +10, +12 and +14 reach
                // SP+16, SP+18, SP+20 and SP+22; offsets +0 to +6 later hold the clipped copies of
                // those four.
                ctx.R4 = ctx.R13 + 8;
                // R6 = 14 serves only as the register offset of the next signed halfword load. R6
                // is reused later as the scan address and then as a row counter.
                ctx.R6 = 14;
                ctx.R0 = ctx.R0 << 4;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R6);
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = ctx.R1 + ctx.R0;
                // The sum of the value at SP+22 and the extracted bits is written back truncated
                // to 16 bits. SP+20 and SP+22 lie inside the area handed to the first call, so
                // this adjusts a value that call's area contains.
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 14, (ushort)ctx.R0);
                // Third call: R0 = SP+48 and R1 = R5. The word at SP+52, four bytes into that
                // area, is read after it returns.
                ctx.R0 = ctx.R13 + 48;
                uint A2 = ctx.R5;
                uint B2 = 0;
                uint lr2 = A2 + B2;
                ctx.N = (int)lr2 < 0;
                ctx.Z = lr2 == 0;
                ctx.C = lr2 < A2;
                ctx.V = (int)((A2 ^ lr2) & (B2 ^ lr2)) < 0;
                ctx.R1 = lr2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4e04, thumb: true);
                ctx.R14 = 0x020a3823;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3822);
                RecompiledFuncs.ARM9.Funcs.FUN_020C4E04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3822)) return;
            label_0x020a3822:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3820, 7, thumb: true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52);
                uint A3 = ctx.R5;
                uint B3 = 0;
                uint lr3 = A3 + B3;
                // Only V from the move survives, because N, Z and C are overwritten by the shift
                // just after.
                ctx.V = (int)((A3 ^ lr3) & (B3 ^ lr3)) < 0;
                ctx.R1 = lr3;
                // An arithmetic right shift by 12 keeps the sign, and C takes bit 11, the last bit
                // shifted out. Example: 0x000A3FFF >> 12 = 0xA3 = 163, with C = 1 because bit 11
                // is set.
                uint result0 = (uint)((int)ctx.R0 >> 12);
                ctx.N = (int)result0 < 0;
                ctx.Z = result0 == 0;
                ctx.C = (ctx.R0 & 2048) != 0;
                ctx.R0 = result0;
                // Stored as the halfword at SP+18, the value later clamped so that SP+22 plus it
                // does not exceed 160.
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 10, (ushort)ctx.R0);
                // R1 still equals R5 from the move above, so this second call to FUN_020C4E04 gets
                // R0 = SP+36 and R1 = R5.
                ctx.R0 = ctx.R13 + 36;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4e04, thumb: true);
                ctx.R14 = 0x020a3831;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3830);
                RecompiledFuncs.ARM9.Funcs.FUN_020C4E04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3830)) return;
            label_0x020a3830:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3820, 8, thumb: true);
                // The word at SP+36, shifted arithmetically right 12, becomes the halfword at
                // SP+16. That value is later copied to SP+12 and serves as the per-row count of
                // the clipped rectangle.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36);
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 8, (ushort)ctx.R0);
                // R2 = the signed halfword at SP+22. It is the row start in the scan and fill
                // addresses and the value tested against 160.
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a3a94);
                // R0 takes the word stored at 0x021a7544 and stays unchanged through the clamp,
                // the scan and the clipping, until the fill setup adds 8 to it.
                ctx.R0 = 0x021a7544;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // The compare emulates a signed less-than through N != V. R2 = 100 gives -60 with
                // N=1, V=0, so the branch goes to 0x020a3846. R2 = 200 gives 40 with N=0, V=0, so
                // the else path runs. Testing N != V instead of N alone keeps the result right
                // when the subtraction overflows.
                uint A4 = ctx.R2;
                uint B4 = 160;
                uint lr4 = A4 - B4;
                ctx.N = (int)lr4 < 0;
                ctx.V = (int)((A4 ^ B4) & (A4 ^ lr4)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3846, thumb: true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3840, 3, thumb: true);
                    // When SP+22 is 160 or more, SP+20 is set to 80 and the clamp and scan are
                    // skipped. The checks after 0x020a38a4 then see SP+22 >= 160 and jump to
                    // 0x020a3966, so no rows are passed to FUN_01FF98E8.
                    ctx.R1 = 80;
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + 12, (ushort)ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a38a4, thumb: true);
                    goto label_0x020a38a4;
                }
            label_0x020a3846:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3840, 7, thumb: true);
                // Clamps the halfword at SP+18 so that SP+22 plus SP+18 does not exceed 160.
                // Example: 150 and 20 sum to 170, an excess of 10, so SP+18 becomes 10 and 150 +
                // 10 = 160.
                ctx.R1 = 10;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R3 = ctx.R2 + ctx.R1;
                // A left shift followed by an arithmetic right shift of 16 sign-extends the low 16
                // bits, so 0x0000FFF0 becomes -16 and the sum is compared as a signed halfword.
                ctx.R3 = ctx.R3 << 16;
                ctx.R3 = (uint)((int)ctx.R3 >> 16);
                uint A5 = ctx.R3;
                uint B5 = 160;
                uint lr5 = A5 - B5;
                ctx.N = (int)lr5 < 0;
                ctx.Z = lr5 == 0;
                ctx.V = (int)((A5 ^ B5) & (A5 ^ lr5)) < 0;
                // The branch is taken for a signed less-or-equal, when Z is set or N != V. A sum
                // of exactly 160 therefore leaves SP+18 untouched.
                if (ctx.Z || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a385e, thumb: true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3840, 5, thumb: true);
                    // The excess over 160 is itself sign-extended before being subtracted from the
                    // original SP+18 value held in R1.
                    ctx.R3 = ctx.R3 - 160;
                    ctx.R3 = ctx.R3 << 16;
                    ctx.R3 = (uint)((int)ctx.R3 >> 16);
                    ctx.R1 = ctx.R1 - ctx.R3;
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + 10, (ushort)ctx.R1);
                }
            label_0x020a385e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3840, 1, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3860, 9, thumb: true);
                // Sets up the backward column scan. R6 = R0 + 167 + R2*160, and since 167 = 8 +
                // 159 this addresses offset 8 + row*160 + 159, the same 8 + row*160 + column
                // layout the fill loop uses. Example: R0 = 0x02300000 and R2 = 2 give 0x02300000 +
                // 167 + 320 = 0x023001E7.
                ctx.R3 = ctx.R0;
                ctx.R1 = 160;
                ctx.R3 = ctx.R3 + 167;
                // The unsigned multiply wraps, so a negative row start in R2 subtracts whole
                // 160-byte rows; for example -1 gives -160.
                uint result1 = ctx.R2 * ctx.R1;
                ctx.R1 = result1;
                ctx.R6 = ctx.R3 + ctx.R1;
                // The column index at SP+20 starts at 159, and the outer loop runs while it stays
                // at 80 or above.
                ctx.R1 = 159;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 12, (ushort)ctx.R1);
                ctx.R1 = 10;
                // R7 = the clamped SP+18, the number of 160-byte rows checked in each column.
                ctx.R7 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a389c, thumb: true);
                goto label_0x020a389c;
            // Outer-loop body for one column: R3 restarts at R6, the first row's byte of the
            // current column, and R2 counts rows from 0. The event check here and in the inner
            // loop lets pending events be serviced during the scan, not only at entry.
            label_0x020a3872:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3860, 3, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a3872);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a3872);
                ctx.R3 = ctx.R6;
                ctx.R2 = 0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a388e, thumb: true);
                goto label_0x020a388e;
            label_0x020a3878:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3860, 3, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a3878);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a3878);
                // Read8 returns the byte zero-extended, so any non-zero value in the byte ends the
                // scan.
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R3);
                uint lr6 = ctx.R1;
                ctx.Z = lr6 == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a388a, thumb: true);
                }
                else {
                    // A non-zero byte ends the whole scan with SP+20 set to the current column
                    // plus 1, then jumps to 0x020a38a4. Example: a hit in column 120 leaves 121.
                    // R2 is overwritten with SP+8 here, and the row counter is not read again.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3860, 1, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3880, 5, thumb: true);
                    ctx.R2 = ctx.R13 + 8;
                    ctx.R1 = 12;
                    ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
                    ctx.R1 = ctx.R1 + 1;
                    NTRModern.ARM9.Memory.Write16(ctx.R2 + 12, (ushort)ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a38a4, thumb: true);
                    goto label_0x020a38a4;
                }
            // For a zero byte, R3 steps one 160-byte row down the same column and the row counter
            // advances.
            label_0x020a388a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3880, 2, thumb: true);
                ctx.R3 = ctx.R3 + 160;
                ctx.R2 = ctx.R2 + 1;
            label_0x020a388e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3880, 2, thumb: true);
                // The loop continues while the row counter is signed-less-than R7. With R7 <= 0
                // the body never runs, so every column counts as empty.
                uint A6 = ctx.R2;
                uint B6 = ctx.R7;
                uint lr7 = A6 - B6;
                ctx.N = (int)lr7 < 0;
                ctx.V = (int)((A6 ^ B6) & (A6 ^ lr7)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3878, thumb: true);
                    goto label_0x020a3878;
                }
                // The column held only zero bytes in its R7 rows, so the scan moves one column
                // left by decrementing both the scan address R6 and the index at SP+20.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3880, 5, thumb: true);
                ctx.R1 = 12;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R6 = ctx.R6 - 1;
                ctx.R1 = ctx.R1 - 1;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 12, (ushort)ctx.R1);
            // Loop test at the column head. The first pass enters here with SP+20 = 159.
            label_0x020a389c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3880, 2, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38a0, 2, thumb: true);
                ctx.R1 = 12;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                uint A7 = ctx.R1;
                uint B7 = 80;
                uint lr8 = A7 - B7;
                ctx.N = (int)lr8 < 0;
                ctx.V = (int)((A7 ^ B7) & (A7 ^ lr8)) < 0;
                // The scan continues while SP+20 >= 80 (N == V means signed greater-or-equal). If
                // columns 159 down to 80 all come out empty, that is 80 columns, SP+20 ends at 79
                // and control falls through.
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3872, thumb: true);
                    goto label_0x020a3872;
                }
            label_0x020a38a4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38a0, 12, thumb: true);
                // Reads the byte at R5+109 and adds 1.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 109;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1);
                ctx.R4 = ctx.R13 + 8;
                ctx.R1 = ctx.R1 + 1;
                // Shifting left 24 and then logically right 24 keeps only the low 8 bits, so 255
                // wraps to 0 and 4 becomes 5.
                ctx.R1 = ctx.R1 << 24;
                ctx.R1 = ctx.R1 >> 24;
                // The word at SP+4 is reloaded as R1 for every row call in the fill loop. It is
                // written even when the fill is skipped.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R1);
                ctx.R1 = 12;
                // Both SP+20 and SP+22 must be below 160 for the rectangle to be processed. If
                // either is 160 or more, control jumps straight to 0x020a3966.
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                uint A8 = ctx.R1;
                uint B8 = 160;
                uint lr9 = A8 - B8;
                ctx.N = (int)lr9 < 0;
                ctx.V = (int)((A8 ^ B8) & (A8 ^ lr9)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3966, thumb: true);
                    goto label_0x020a3966;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38a0, 2, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38c0, 2, thumb: true);
                ctx.R1 = 14;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                uint A9 = ctx.R1;
                uint B9 = 160;
                uint lr10 = A9 - B9;
                ctx.N = (int)lr10 < 0;
                ctx.V = (int)((A9 ^ B9) & (A9 ^ lr10)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3966, thumb: true);
                    goto label_0x020a3966;
                }
                // Copies SP+20, SP+22, SP+16 and SP+18 into SP+8, SP+10, SP+12 and SP+14. The
                // clipping below changes only these copies, and the original SP+20 is read again
                // after the fill. Unsigned halfword loads suffice because each value is stored
                // back as 16 bits unchanged.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38c0, 12, thumb: true);
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 12);
                ctx.R2 = 0;
                NTRModern.ARM9.Memory.Write16(ctx.R4, (ushort)ctx.R1);
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 14);
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 2, (ushort)ctx.R1);
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 8);
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 4, (ushort)ctx.R1);
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 10);
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 6, (ushort)ctx.R1);
                // Left clip: the copied column start is tested for being negative, with N == V
                // meaning it is 0 or more and needs no change.
                ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R2);
                uint A10 = ctx.R3;
                uint B10 = 0;
                uint lr11 = A10 - B10;
                ctx.N = (int)lr11 < 0;
                ctx.V = (int)((A10 ^ B10) & (A10 ^ lr11)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a38e6, thumb: true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38c0, 2, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38e0, 3, thumb: true);
                    // A negative start shrinks the per-row count at SP+12 by the same amount and
                    // resets the start to 0. Example: start -5 with count 20 gives start 0 and
                    // count 15.
                    ctx.R1 = 4;
                    ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                    ctx.R1 = ctx.R1 + ctx.R3;
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + 4, (ushort)ctx.R1);
                    NTRModern.ARM9.Memory.Write16(ctx.R4, (ushort)ctx.R2);
                }
            label_0x020a38e6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38e0, 4, thumb: true);
                // The same clip is applied to the row start at SP+10 against the row count at
                // SP+14.
                ctx.R1 = 2;
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                uint A11 = ctx.R2;
                uint B11 = 0;
                uint lr12 = A11 - B11;
                ctx.N = (int)lr12 < 0;
                ctx.V = (int)((A11 ^ B11) & (A11 ^ lr12)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a38fa, thumb: true);
                }
                else {
                    // Example: row start -3 with 10 rows gives 7 rows starting at row 0.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38e0, 6, thumb: true);
                    ctx.R1 = 6;
                    ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                    ctx.R1 = ctx.R1 + ctx.R2;
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + 6, (ushort)ctx.R1);
                    ctx.R1 = 0;
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + 2, (ushort)ctx.R1);
                }
            label_0x020a38fa:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a38e0, 3, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3900, 13, thumb: true);
                // Right clip: R3 = column start + per-row count and R1 = row start + row count,
                // both sign-extended to 16 bits. R6 keeps the unclipped per-row count for the
                // subtraction.
                ctx.R1 = 0;
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R1 = 4;
                ctx.R6 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R1 = ctx.R2 + ctx.R6;
                ctx.R1 = ctx.R1 << 16;
                ctx.R3 = (uint)((int)ctx.R1 >> 16);
                ctx.R1 = 2;
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R1 = 6;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = (uint)((int)ctx.R1 >> 16);
                // Taken when the column sum is 160 or less. Otherwise the count is cut by the
                // excess, so start 150 with count 20 gives 170 and the count becomes 10.
                uint A12 = ctx.R3;
                uint B12 = 160;
                uint lr13 = A12 - B12;
                ctx.N = (int)lr13 < 0;
                ctx.Z = lr13 == 0;
                ctx.V = (int)((A12 ^ B12) & (A12 ^ lr13)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3924, thumb: true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3900, 3, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3920, 2, thumb: true);
                    ctx.R3 = ctx.R3 - 160;
                    ctx.R3 = ctx.R3 << 16;
                    ctx.R3 = (uint)((int)ctx.R3 >> 16);
                    ctx.R3 = ctx.R6 - ctx.R3;
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + 4, (ushort)ctx.R3);
                }
            label_0x020a3924:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3920, 2, thumb: true);
                // Bottom clip using the row sum already in R1. Example: row start 155 with 10 rows
                // gives 165, an excess of 5, so the row count becomes 5.
                uint A13 = ctx.R1;
                uint B13 = 160;
                uint lr14 = A13 - B13;
                ctx.N = (int)lr14 < 0;
                ctx.Z = lr14 == 0;
                ctx.V = (int)((A13 ^ B13) & (A13 ^ lr14)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3936, thumb: true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3920, 7, thumb: true);
                    ctx.R3 = 6;
                    ctx.R1 = ctx.R1 - 160;
                    ctx.R1 = ctx.R1 << 16;
                    ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R3);
                    ctx.R1 = (uint)((int)ctx.R1 >> 16);
                    ctx.R1 = ctx.R3 - ctx.R1;
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + 6, (ushort)ctx.R1);
                }
            label_0x020a3936:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3920, 5, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3940, 8, thumb: true);
                // The first row address is R7 = R0 + 8 + rowStart*160 + columnStart, with R0 still
                // the word loaded through 0x021a7544. Example: R0 = 0x02300000, row 2 and column
                // 10 give 0x02300000 + 8 + 320 + 10 = 0x02300152.
                ctx.R1 = 160;
                ctx.R0 = ctx.R0 + 8;
                uint result2 = ctx.R2 * ctx.R1;
                ctx.R1 = result2;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = 0;
                ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
                // R6 takes the clipped row count as the loop counter.
                ctx.R7 = ctx.R1 + ctx.R0;
                ctx.R0 = 6;
                ctx.R6 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R0 = 4;
                ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
                // The clipped per-row count is parked in the word at SP+0 and reloaded as R2 on
                // each pass.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3962, thumb: true);
                goto label_0x020a3962;
            label_0x020a3950:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3940, 5, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a3950);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a3950);
                // Each row call gets R0 = the current row address, R1 = the byte-derived word from
                // SP+4 and R2 = the per-row count from SP+0. R1 and R2 are reloaded from the stack
                // on every pass, while the row address and the counter stay in R7 and R6 across
                // the call.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                uint A14 = ctx.R7;
                uint B14 = 0;
                uint lr15 = A14 + B14;
                ctx.N = (int)lr15 < 0;
                ctx.Z = lr15 == 0;
                ctx.C = lr15 < A14;
                ctx.V = (int)((A14 ^ lr15) & (B14 ^ lr15)) < 0;
                ctx.R0 = lr15;
                // A flat 2 cycles is charged for this call in place of JumpCycles, as for every
                // call to an address starting 0x01FF in this method.
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020a395b;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a395a);
                RecompiledFuncs.ARM9.Funcs.FUN_01FF98E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a395a)) return;
            label_0x020a395a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3940, 3, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3960, 1, thumb: true);
                // After each row, R6 decrements with 16-bit sign extension and R7 advances one
                // 160-byte row.
                ctx.R0 = ctx.R6 - 1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R7 = ctx.R7 + 160;
                ctx.R6 = (uint)((int)ctx.R0 >> 16);
            label_0x020a3962:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3960, 2, thumb: true);
                // The loop runs while R6 is non-zero and is entered at this test. A row count of 3
                // makes exactly 3 calls, and a count of 0 makes none.
                uint lr17 = ctx.R6;
                ctx.Z = lr17 == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3950, thumb: true);
                    goto label_0x020a3950;
                }
            label_0x020a3966:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3960, 3, thumb: true);
                // This point is reached after the fill, or directly when SP+20 or SP+22 is 160 or
                // more. FUN_020C41EC gets only R0 = R5.
                uint A15 = ctx.R5;
                uint B15 = 0;
                uint lr18 = A15 + B15;
                ctx.N = (int)lr18 < 0;
                ctx.Z = lr18 == 0;
                ctx.C = lr18 < A15;
                ctx.V = (int)((A15 ^ lr18) & (B15 ^ lr18)) < 0;
                ctx.R0 = lr18;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c41ec, thumb: true);
                ctx.R14 = 0x020a396d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a396c);
                RecompiledFuncs.ARM9.Funcs.FUN_020C41EC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a396c)) return;
            label_0x020a396c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3960, 6, thumb: true);
                // The R0 result plus 36 becomes R1 for FUN_02095118, with R0 = R5 + 188.
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 188;
                uint A16 = ctx.R1;
                uint B16 = 36;
                uint lr19 = A16 + B16;
                ctx.N = (int)lr19 < 0;
                ctx.Z = lr19 == 0;
                ctx.C = lr19 < A16;
                ctx.V = (int)((A16 ^ lr19) & (B16 ^ lr19)) < 0;
                ctx.R1 = lr19;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02095118, thumb: true);
                ctx.R14 = 0x020a3979;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3978);
                RecompiledFuncs.ARM9.Funcs.FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3978)) return;
            label_0x020a3978:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3960, 4, thumb: true);
                // Passes R0 = SP+24 and R1 = R5. The word at SP+24 is read right after the call
                // returns.
                ctx.R0 = ctx.R13 + 24;
                uint A17 = ctx.R5;
                uint B17 = 0;
                uint lr20 = A17 + B17;
                ctx.N = (int)lr20 < 0;
                ctx.Z = lr20 == 0;
                ctx.C = lr20 < A17;
                ctx.V = (int)((A17 ^ lr20) & (B17 ^ lr20)) < 0;
                ctx.R1 = lr20;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4df4, thumb: true);
                ctx.R14 = 0x020a3981;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3980);
                RecompiledFuncs.ARM9.Funcs.FUN_020C4DF4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3980)) return;
            label_0x020a3980:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3980, 13, thumb: true);
                // Bits 12 to 27 of the word at SP+24 (the same shift pair as before) are
                // subtracted from the original SP+20, not from the clipped copy, and the
                // difference is stored back. Example: SP+20 = 121 with the word 0x00010000 gives
                // 16, so 105 is stored.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
                ctx.R1 = 12;
                ctx.R0 = ctx.R0 << 4;
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = ctx.R2 - ctx.R0;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 12, (ushort)ctx.R0);
                ctx.R0 = 70;
                // Reloading with a signed halfword load sign-extends the truncated difference
                // before it is tested.
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R0 = ctx.R0 << 2;
                // R0 = 70 << 2 = 280, so the value goes to R5 + 280 as 16 bits, the object address
                // handed to the first call as R1.
                NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                // A stored value greater than 0 takes the next block, while 0 or negative goes to
                // 0x020a39ac. Both paths shift the value left 12 into R0 for FUN_020182C8. They
                // differ in which callee then receives 63 << 24 and in which register it is
                // passed.
                uint A18 = ctx.R1;
                uint B18 = 0;
                uint lr21 = A18 - B18;
                ctx.N = (int)lr21 < 0;
                ctx.Z = lr21 == 0;
                ctx.V = (int)((A18 ^ B18) & (A18 ^ lr21)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a39ac, thumb: true);
                    goto label_0x020a39ac;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3980, 3, thumb: true);
                // LSL #12 sets C from bit 20 (1 << 20 = 1048576), the last bit shifted out.
                // Example: 105 << 12 = 0x69000 with C = 0.
                uint result3 = ctx.R1 << 12;
                ctx.N = (int)result3 < 0;
                ctx.Z = result3 == 0;
                ctx.C = (ctx.R1 & 1048576) != 0;
                ctx.R0 = result3;
                // The callee is charged with thumb: false, while R14 still carries bit 0 so the
                // return comes back to Thumb code.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, thumb: false);
                ctx.R14 = 0x020a39a1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39a0);
                RecompiledFuncs.ARM9.Funcs.FUN_020182C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39a0)) return;
            label_0x020a39a0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39a0, 5, thumb: true);
                // For the positive case, the result moves to R1 and R0 takes 63 << 24 = 0x3F000000
                // for FUN_02018F44.
                uint lr23 = ctx.R0;
                uint B19 = 0;
                uint lr24 = lr23 + B19;
                ctx.V = (int)((lr23 ^ lr24) & (B19 ^ lr24)) < 0;
                ctx.R1 = lr24;
                ctx.R0 = 63;
                // LSL #24 of 63 sets C from bit 8, which is 0, so C ends clear.
                uint result4 = ctx.R0 << 24;
                ctx.N = (int)result4 < 0;
                ctx.Z = result4 == 0;
                ctx.C = (ctx.R0 & 256) != 0;
                ctx.R0 = result4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f44, thumb: false);
                ctx.R14 = 0x020a39ab;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39aa);
                RecompiledFuncs.ARM9.Funcs.FUN_02018F44(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39aa)) return;
            label_0x020a39aa:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39a0, 1, thumb: true);
                // Skips the non-positive path and rejoins at the shared FUN_020189D8 call.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a39ba, thumb: true);
                goto label_0x020a39ba;
            label_0x020a39ac:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39a0, 3, thumb: true);
                // For the non-positive case, the value is shifted left 12 and passed in R0 to
                // FUN_020182C8, with C taken from bit 20 as above.
                uint result6 = ctx.R1 << 12;
                ctx.N = (int)result6 < 0;
                ctx.Z = result6 == 0;
                ctx.C = (ctx.R1 & 1048576) != 0;
                ctx.R0 = result6;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, thumb: false);
                ctx.R14 = 0x020a39b3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39b2);
                RecompiledFuncs.ARM9.Funcs.FUN_020182C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39b2)) return;
            label_0x020a39b2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39a0, 4, thumb: true);
                // Here the result stays in R0 and R1 takes 0x3F000000 for FUN_02019174, the
                // opposite register placement from the positive path.
                ctx.R1 = 63;
                uint result5 = ctx.R1 << 24;
                ctx.N = (int)result5 < 0;
                ctx.Z = result5 == 0;
                ctx.C = (ctx.R1 & 256) != 0;
                ctx.R1 = result5;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019174, thumb: false);
                ctx.R14 = 0x020a39bb;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39ba);
                RecompiledFuncs.ARM9.Funcs.FUN_02019174(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39ba)) return;
            label_0x020a39ba:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39a0, 2, thumb: true);
                // Both paths reach FUN_020189D8 with the registers the preceding callee left as
                // its inputs.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020189d8, thumb: false);
                ctx.R14 = 0x020a39bf;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39be);
                RecompiledFuncs.ARM9.Funcs.FUN_020189D8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39be)) return;
            label_0x020a39be:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39a0, 1, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39c0, 6, thumb: true);
                // The R0 result of FUN_020189D8 is stored as the word at R5 + 200.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 200;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a3a98);
                // The signed halfword at R5 + 282 drives the same two-way choice for the word at
                // R5 + 204. A value greater than 0 sends 0x3F000000 in R0 to FUN_02018F44, while 0
                // or less sends it in R1 to FUN_02019174.
                ctx.R0 = 282;
                ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
                uint A19 = ctx.R0;
                uint B20 = 0;
                uint lr27 = A19 - B20;
                ctx.N = (int)lr27 < 0;
                ctx.Z = lr27 == 0;
                ctx.V = (int)((A19 ^ B20) & (A19 ^ lr27)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a39de, thumb: true);
                    goto label_0x020a39de;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39c0, 3, thumb: true);
                // Positive value of the halfword at R5 + 282, shifted left 12 with C from bit 20
                // before FUN_020182C8.
                uint result7 = ctx.R0 << 12;
                ctx.N = (int)result7 < 0;
                ctx.Z = result7 == 0;
                ctx.C = (ctx.R0 & 1048576) != 0;
                ctx.R0 = result7;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, thumb: false);
                ctx.R14 = 0x020a39d3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39d2);
                RecompiledFuncs.ARM9.Funcs.FUN_020182C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39d2)) return;
            label_0x020a39d2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39c0, 5, thumb: true);
                uint lr29 = ctx.R0;
                uint B21 = 0;
                uint lr30 = lr29 + B21;
                ctx.V = (int)((lr29 ^ lr30) & (B21 ^ lr30)) < 0;
                ctx.R1 = lr30;
                // The same 0x3F000000 constant goes in R0, while the converted value moves to R1.
                ctx.R0 = 63;
                uint result8 = ctx.R0 << 24;
                ctx.N = (int)result8 < 0;
                ctx.Z = result8 == 0;
                ctx.C = (ctx.R0 & 256) != 0;
                ctx.R0 = result8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f44, thumb: false);
                ctx.R14 = 0x020a39dd;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39dc);
                RecompiledFuncs.ARM9.Funcs.FUN_02018F44(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39dc)) return;
            label_0x020a39dc:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39c0, 1, thumb: true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a39ec, thumb: true);
                goto label_0x020a39ec;
            label_0x020a39de:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39c0, 1, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39e0, 2, thumb: true);
                // A value of 0 or less at R5 + 282 is shifted left 12 here. It arrives straight
                // from the load, since the compare only set flags.
                uint result9 = ctx.R0 << 12;
                ctx.N = (int)result9 < 0;
                ctx.Z = result9 == 0;
                ctx.C = (ctx.R0 & 1048576) != 0;
                ctx.R0 = result9;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, thumb: false);
                ctx.R14 = 0x020a39e5;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39e4);
                RecompiledFuncs.ARM9.Funcs.FUN_020182C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39e4)) return;
            label_0x020a39e4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39e0, 4, thumb: true);
                // R1 = 0x3F000000 with C from bit 8 of 63, which is clear.
                ctx.R1 = 63;
                uint result10 = ctx.R1 << 24;
                ctx.N = (int)result10 < 0;
                ctx.Z = result10 == 0;
                ctx.C = (ctx.R1 & 256) != 0;
                ctx.R1 = result10;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019174, thumb: false);
                ctx.R14 = 0x020a39ed;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39ec);
                RecompiledFuncs.ARM9.Funcs.FUN_02019174(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39ec)) return;
            label_0x020a39ec:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39e0, 2, thumb: true);
                // The shared FUN_020189D8 call for the second word; its result is stored at R5 +
                // 204 next.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020189d8, thumb: false);
                ctx.R14 = 0x020a39f1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a39f0);
                RecompiledFuncs.ARM9.Funcs.FUN_020189D8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a39f0)) return;
            label_0x020a39f0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a39e0, 8, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a00, 2, thumb: true);
                // After the store to R5 + 204, the halfword at R5 + 282 is read again for a third
                // word.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 204;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a3a98);
                ctx.R0 = 282;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
                // Adding the sign bit (R1 >> 31, a logical shift) before the arithmetic shift
                // rounds the halving toward zero: -5 becomes -4 >> 1 = -2, and 5 becomes 2.
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 1);
                // A halved value greater than 0 takes the FUN_02018F44 path, and anything else
                // goes to 0x020a3a16. Since 1 and -1 both halve to 0, they take the non-positive
                // path.
                uint A25 = ctx.R0;
                uint B27 = 0;
                uint lr36 = A25 - B27;
                ctx.N = (int)lr36 < 0;
                ctx.Z = lr36 == 0;
                ctx.V = (int)((A25 ^ B27) & (A25 ^ lr36)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3a16, thumb: true);
                    goto label_0x020a3a16;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a00, 3, thumb: true);
                // Positive halved value shifted left 12 for FUN_020182C8.
                uint result11 = ctx.R0 << 12;
                ctx.N = (int)result11 < 0;
                ctx.Z = result11 == 0;
                ctx.C = (ctx.R0 & 1048576) != 0;
                ctx.R0 = result11;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, thumb: false);
                ctx.R14 = 0x020a3a0b;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a0a);
                RecompiledFuncs.ARM9.Funcs.FUN_020182C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a0a)) return;
            label_0x020a3a0a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a00, 5, thumb: true);
                uint lr37 = ctx.R0;
                uint B28 = 0;
                uint lr38 = lr37 + B28;
                ctx.V = (int)((lr37 ^ lr38) & (B28 ^ lr38)) < 0;
                ctx.R1 = lr38;
                // 0x3F000000 in R0 with the converted value in R1, as in the earlier positive
                // paths.
                ctx.R0 = 63;
                uint result12 = ctx.R0 << 24;
                ctx.N = (int)result12 < 0;
                ctx.Z = result12 == 0;
                ctx.C = (ctx.R0 & 256) != 0;
                ctx.R0 = result12;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f44, thumb: false);
                ctx.R14 = 0x020a3a15;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a14);
                RecompiledFuncs.ARM9.Funcs.FUN_02018F44(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a14)) return;
            label_0x020a3a14:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a00, 1, thumb: true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3a24, thumb: true);
                goto label_0x020a3a24;
            label_0x020a3a16:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a00, 3, thumb: true);
                // Non-positive halved value shifted left 12 for FUN_020182C8.
                uint result13 = ctx.R0 << 12;
                ctx.N = (int)result13 < 0;
                ctx.Z = result13 == 0;
                ctx.C = (ctx.R0 & 1048576) != 0;
                ctx.R0 = result13;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, thumb: false);
                ctx.R14 = 0x020a3a1d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a1c);
                RecompiledFuncs.ARM9.Funcs.FUN_020182C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a1c)) return;
            label_0x020a3a1c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a00, 2, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a20, 2, thumb: true);
                // 0x3F000000 goes in R1, as in the earlier non-positive paths.
                ctx.R1 = 63;
                uint result14 = ctx.R1 << 24;
                ctx.N = (int)result14 < 0;
                ctx.Z = result14 == 0;
                ctx.C = (ctx.R1 & 256) != 0;
                ctx.R1 = result14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019174, thumb: false);
                ctx.R14 = 0x020a3a25;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a24);
                RecompiledFuncs.ARM9.Funcs.FUN_02019174(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a24)) return;
            label_0x020a3a24:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a20, 2, thumb: true);
                // The shared FUN_020189D8 call for the third word; its result is stored at R5 +
                // 208 next.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020189d8, thumb: false);
                ctx.R14 = 0x020a3a29;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a28);
                RecompiledFuncs.ARM9.Funcs.FUN_020189D8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a28)) return;
            label_0x020a3a28:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a20, 11, thumb: true);
                // The word just produced lands at R5 + 208, completing the three consecutive words
                // at 200, 204 and 208.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 208;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                ctx.R2 = ctx.R5;
                ctx.R0 = ctx.R0 + 200;
                ctx.R1 = ctx.R1 + 188;
                // The call gets three object pointers: R0 = R5 + 200 (the three words just
                // written), R1 = R5 + 188 (the address FUN_02095118 received in R0) and R2 = R5 +
                // 224.
                uint A20 = ctx.R2;
                uint B22 = 224;
                uint lr31 = A20 + B22;
                ctx.N = (int)lr31 < 0;
                ctx.Z = lr31 == 0;
                ctx.C = lr31 < A20;
                ctx.V = (int)((A20 ^ lr31) & (B22 ^ lr31)) < 0;
                ctx.R2 = lr31;
                // A flat 2 cycles is charged in place of JumpCycles, as at the other 0x01FF call
                // sites.
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020a3a3f;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a3e);
                RecompiledFuncs.ARM9.Funcs.FUN_01FF8FC0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a3e)) return;
            label_0x020a3a3e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a20, 1, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a40, 3, thumb: true);
                // FUN_02099890 gets R0 = R5 + 224, the same address passed as R2 just above.
                ctx.R0 = ctx.R5;
                uint A21 = ctx.R0;
                uint B23 = 224;
                uint lr32 = A21 + B23;
                ctx.N = (int)lr32 < 0;
                ctx.Z = lr32 == 0;
                ctx.C = lr32 < A21;
                ctx.V = (int)((A21 ^ lr32) & (B23 ^ lr32)) < 0;
                ctx.R0 = lr32;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099890, thumb: true);
                ctx.R14 = 0x020a3a47;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a46);
                RecompiledFuncs.ARM9.Funcs.FUN_02099890(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a46)) return;
            label_0x020a3a46:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a40, 11, thumb: true);
                // The FUN_02099890 result is stored as the word at R5 + 248. R4 = 1 << 12 = 4096
                // and R6 = 10 << 12 = 40960 are held across the next two calls: R6 is passed as R1
                // both times, and R4 >> 4 gives a store offset.
                ctx.R1 = ctx.R5;
                ctx.R4 = 1;
                ctx.R6 = 10;
                ctx.R1 = ctx.R1 + 248;
                ctx.R4 = ctx.R4 << 12;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R6 = ctx.R6 << 12;
                // The first FUN_01FF8F20 call gets R0 = 4096 and R1 = 40960.
                ctx.R0 = ctx.R4;
                uint A22 = ctx.R6;
                uint B24 = 0;
                uint lr33 = A22 + B24;
                ctx.N = (int)lr33 < 0;
                ctx.Z = lr33 == 0;
                ctx.C = lr33 < A22;
                ctx.V = (int)((A22 ^ lr33) & (B24 ^ lr33)) < 0;
                ctx.R1 = lr33;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020a3a5d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a5c);
                RecompiledFuncs.ARM9.Funcs.FUN_01FF8F20(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a5c)) return;
            label_0x020a3a5c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a40, 2, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a60, 7, thumb: true);
                // The result plus 1 (wrapping on 0xFFFFFFFF) is written as a word at R5 + 256, the
                // offset being 4096 >> 4 = 256 taken from R4.
                ctx.R1 = ctx.R0 + 1;
                ctx.R0 = ctx.R4 >> 4;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                // The second FUN_01FF8F20 call gets R0 = the word just stored at R5 + 248 and R1 =
                // 40960 again.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 248;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                uint A23 = ctx.R6;
                uint B25 = 0;
                uint lr34 = A23 + B25;
                ctx.N = (int)lr34 < 0;
                ctx.Z = lr34 == 0;
                ctx.C = lr34 < A23;
                ctx.V = (int)((A23 ^ lr34) & (B25 ^ lr34)) < 0;
                ctx.R1 = lr34;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020a3a6f;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a6e);
                RecompiledFuncs.ARM9.Funcs.FUN_01FF8F20(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a6e)) return;
            label_0x020a3a6e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a60, 9, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a80, 8, thumb: true);
                // The result plus 1 is stored as the word at R5 + 240.
                ctx.R1 = ctx.R0 + 1;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 240;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                // The word at R5 + 252 is cleared to 0.
                ctx.R0 = ctx.R5;
                ctx.R1 = 0;
                ctx.R0 = ctx.R0 + 252;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                // 65 << 2 = 260, so the halfwords at R5 + 260 and R5 + 262 are both set to 1.
                ctx.R0 = 65;
                ctx.R1 = 1;
                ctx.R0 = ctx.R0 << 2;
                NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R0 + 2;
                NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                // The last call, FUN_020C4B80, gets only R0 = R5.
                uint A24 = ctx.R5;
                uint B26 = 0;
                uint lr35 = A24 + B26;
                ctx.N = (int)lr35 < 0;
                ctx.Z = lr35 == 0;
                ctx.C = lr35 < A24;
                ctx.V = (int)((A24 ^ lr35) & (B26 ^ lr35)) < 0;
                ctx.R0 = lr35;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4b80, thumb: true);
                ctx.R14 = 0x020a3a91;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3a90);
                RecompiledFuncs.ARM9.Funcs.FUN_020C4B80(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3a90)) return;
            label_0x020a3a90:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3a80, 2, thumb: true);
                // The epilogue mirrors the prologue. SP first climbs 72 bytes back to the saved
                // block, R3–R7 come back in the order they were pushed, and SP then ends 24
                // higher, equal to its entry value on the normal path.
                ctx.R13 = ctx.R13 + 72;
                uint ptr1 = ctx.R13;
                uint read_ptr0 = ptr1;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(read_ptr0);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(read_ptr0 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(read_ptr0 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(read_ptr0 + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(read_ptr0 + 16);
                // The target is the word stored from R14 at entry, so it normally equals the
                // caller's return address with its Thumb bit.
                uint target_1 = NTRModern.ARM9.Memory.Read32(read_ptr0 + 20);
                // The six sequential loads are accounted by subtracting SequentialSaving, matching
                // the stores at entry.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(read_ptr0, 6, false);
                ctx.R13 = ptr1 + 24;
                // The branch is charged in Thumb or ARM mode according to bit 0 of the popped
                // target.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_1, (target_1 & 1) != 0);
                // A target equal to return_address is a plain return and skips straight to the
                // CPSR update. Only a different popped value is routed through the dispatch below.
                if ((target_1 & ~1u) != return_address) {
                    // A target that is a branch-target label in this method re-enters the body
                    // there. Call return points that are not also branch targets, such as
                    // 0x020a3802, are not listed.
                    switch (target_1 & ~1u) {
                        case 0x020a3846: goto label_0x020a3846;
                        case 0x020a385e: goto label_0x020a385e;
                        case 0x020a3872: goto label_0x020a3872;
                        case 0x020a3878: goto label_0x020a3878;
                        case 0x020a388a: goto label_0x020a388a;
                        case 0x020a388e: goto label_0x020a388e;
                        case 0x020a389c: goto label_0x020a389c;
                        case 0x020a38a4: goto label_0x020a38a4;
                        case 0x020a38e6: goto label_0x020a38e6;
                        case 0x020a38fa: goto label_0x020a38fa;
                        case 0x020a3924: goto label_0x020a3924;
                        case 0x020a3936: goto label_0x020a3936;
                        case 0x020a3950: goto label_0x020a3950;
                        case 0x020a3962: goto label_0x020a3962;
                        case 0x020a3966: goto label_0x020a3966;
                        case 0x020a39ac: goto label_0x020a39ac;
                        case 0x020a39ba: goto label_0x020a39ba;
                        case 0x020a39de: goto label_0x020a39de;
                        case 0x020a39ec: goto label_0x020a39ec;
                        case 0x020a3a16: goto label_0x020a3a16;
                        case 0x020a3a24: goto label_0x020a3a24;
                        default: break;
                    }
                    // Unsigned subtraction folds the two-sided range check into one compare, true
                    // only for 0x020a37f2 <= target < 0x020a3a9c (0x020a37f2 + 0x2aa). An address
                    // below the start wraps, for example 0x020a37f0 - 0x020a37f2 = 0xFFFFFFFE, and
                    // fails the test. A target inside the range that is not a listed label throws
                    // JumpError.
                    if ((target_1 & ~1u) - 0x020a37f2 < 0x2aa)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A37F0", 0x020a3a92, target_1);
                    // For a target outside this method, R14 is read before IndirectJump runs, and
                    // that value together with return_address is handed to TailJump.
                    uint target_indirect = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target_1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, target_indirect, return_address);
                }
                // Bit 5 of CPSR is the Thumb state bit, and it is set from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_1 & 1) << 5), 0xff);
            }
        }
    }
}
