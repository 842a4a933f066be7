/*
 * Six ARM9 routines each take a base address in R0, save R4 and the return address in a two-word
 * frame on the emulated stack, pass an address inside that base to FUN_0202DFB8 or FUN_0202E040,
 * and return the base in R0. The three that call FUN_0202DFB8 also store R1 in the word 4 bytes
 * below that argument. They then fill a small table of halfwords with 65535: three entries 20
 * bytes apart, three 28 bytes apart, or five 28 bytes apart. Every block adds its fetch cycles to
 * the scheduler count and runs due events first, and every call sits between PushActiveCall and
 * PopActiveCall so an unwinding run can resume after it. Each routine ends by comparing the popped
 * return address with the R14 seen on entry, and handles a mismatch as a branch.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Stores R1 at base+0x3C, calls FUN_0202DFB8 on base+64, then writes 65535 to the
            /// halfwords at base+0, base+20 and base+40 and returns the base in R0. The caller's R4
            /// comes back from the stack frame, while R1, R2 and R3 are left holding the last loop
            /// values (40, 65535 and 3).
            /// </summary>
            public static void FUN_02075240(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02075240);
                // R14 on entry with bit 0 cleared. The epilogue compares the popped return address
                // with this value to tell an ordinary return from a branch.
                uint __returnTarget = ctx.R14 & ~1u;
                // The two resume points are the instruction after the call and the loop head.
                // Jumping to either skips the prologue, so the epilogue pops whatever frame R13
                // then points at. A resume at the loop head also skips setting R2, R3 and R0, so
                // the loop runs with whatever those registers hold in ctx.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207524C))
                    {
                        goto L_0x0207524C;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02075252))
                    {
                        goto L_0x02075252;
                    }
                }
                // Charges FetchCycles for a run of 6 at 0x02075240 before the block's work, then
                // lets HandleEvents run if the count has reached NextEvent.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075240u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02075240);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02075240);
                }
                // Pushes R4 and R14 as a two-word frame: R4 at the new R13 and the return address
                // 4 bytes above it. The epilogue reads them back in the same order.
                uint __sp_before_6 = ctx.R13;
                uint __sp_after_6 = __sp_before_6 - 8u;
                NTRModern.ARM9.Memory.Write32(__sp_after_6, (uint)ctx.R4); NTRModern.ARM9.Memory.Write32(__sp_after_6 + 4u, (uint)ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_after_6, 2, true);
                ctx.R13 = __sp_before_6 - 8u;
                // R4 keeps the base across the call, because R0 is overwritten with the argument
                // and may be changed by the callee.
                ctx.R4 = ctx.R0;
                uint tmp_8_0 = ctx.R0;
                uint tmp_8_1 = (uint)(64);
                uint tmp_8_2 = tmp_8_0 + tmp_8_1;
                // Sets N, Z, C and V as an ADDS would. C is the unsigned carry out of the 32-bit
                // add. V is set when both operands share a sign that the result lacks.
                ctx.N = (int)tmp_8_2 < 0; ctx.Z = tmp_8_2 == 0; ctx.C = tmp_8_2 < tmp_8_0; ctx.V = ((int)((tmp_8_0 ^ tmp_8_2) & (tmp_8_1 ^ tmp_8_2))) < 0;
                ctx.R0 = tmp_8_2;
                // R1 lands 4 bytes below the argument passed to FUN_0202DFB8 (0x3C against 64),
                // and it is written before the call.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + (0x3Cu), (uint)ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202DFB8, true);
                // Return address for the call, with bit 0 set. The epilogues read that bit for
                // Thumb state, while PushActiveCall records the same site without it.
                ctx.R14 = 0x0207524D;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0207524C);
                FUN_0202DFB8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress after the call, execution goes on at the label only
                // when TryResumeAt accepts this site. Otherwise the method returns at once without
                // popping its frame or restoring R4.
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207524C)) { return; } }
            L_0x0207524C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075240u, 3, true);
                // Charges the word read at 0x02075264 that goes with setting R2.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075264);
                // Loop state: R2 is the value to store, R3 the index starting at 0, and R0 the
                // 20-byte stride.
                ctx.R2 = (uint)(65535);
                ctx.R3 = (uint)(0);
                ctx.R0 = (uint)(20);
            L_0x02075252:
                uint __ret_target;
                // The epilogue sits inside this loop so that a popped return address equal to the
                // loop head can re-enter it with continue. The only exit is the break after
                // __ret_target is set, which is why that variable is assigned at the CPSR write.
                while (true)
                    {
                        // Each pass charges the loop block again and checks for due events, so
                        // events are serviced between iterations.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075240u, 6, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02075252);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02075252);
                        }
                        // R1 becomes stride times index, the byte offset of the entry. The index
                        // is advanced before the store, so the offset uses its old value.
                        ctx.R1 = ctx.R3;
                        uint tmp_24_0 = ctx.R0;
                        uint tmp_24_1 = ctx.R1;
                        uint tmp_24_2 = tmp_24_0 * tmp_24_1;
                        ctx.R1 = tmp_24_2;
                        ctx.R3 = ctx.R3 + 1u;
                        // Only the low 16 bits of R2 are written. Trace: indexes 0, 1 and 2 give
                        // offsets 0, 20 and 40 from R4, after which R3 is 3.
                        NTRModern.ARM9.Memory.Write16(ctx.R4 + (ctx.R1), (ushort)ctx.R2);
                        uint tmp_28_0 = ctx.R3;
                        uint tmp_28_1 = (uint)(3);
                        uint tmp_28_2 = tmp_28_0 - tmp_28_1;
                        // Only N and V are computed, which is all that the signed less-than test
                        // on the next line reads. With R3 at 1 or 2, the subtraction of 3 is
                        // negative with no overflow, so N differs from V and the loop repeats. At
                        // 3 the result is 0, both flags are false and the loop falls through.
                        ctx.N = (int)tmp_28_2 < 0;
                        ctx.V = ((int)((tmp_28_0 ^ tmp_28_1) & (tmp_28_0 ^ tmp_28_2))) < 0;
                        // The fall-through path charges one cycle plus one fetch at 0x02075240 and
                        // one at 0x02075260, instead of the branch cost.
                        if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075252u, true);; continue; } else { NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075240u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075260u, 1, true));
                        uint tmp_32_0 = ctx.R4;
                        uint tmp_32_1 = (uint)(0);
                        uint tmp_32_2 = tmp_32_0 + tmp_32_1;
                        // Adding zero moves the base into R0 as the return value. N and Z follow
                        // the base, while C and V always come out false because the sum equals the
                        // operand.
                        ctx.N = (int)tmp_32_2 < 0; ctx.Z = tmp_32_2 == 0; ctx.C = tmp_32_2 < tmp_32_0; ctx.V = ((int)((tmp_32_0 ^ tmp_32_2) & (tmp_32_1 ^ tmp_32_2))) < 0;
                        ctx.R0 = tmp_32_2;
                        uint __sp_load_33_0 = ctx.R13;
                        uint __sp_load_33_1 = __sp_load_33_0;
                        // Pops the saved R4 and return address and releases the 8-byte frame.
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp_load_33_1);
                        __ret_target = (uint)NTRModern.ARM9.Memory.Read32((uint)(__sp_load_33_1 + 4));
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_load_33_1, 2, false);
                        ctx.R13 = __sp_load_33_0 + 8u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret_target, (__ret_target & 1u) != 0);
                        // A popped address other than the entry R14 is handled as a branch. The
                        // loop head re-enters the loop, any other address in
                        // 0x02075242..0x02075267 raises JumpError naming the pop at 0x02075260,
                        // and anything outside goes to IndirectJump and then TailJump.
                        if ((__ret_target & ~1u) != __returnTarget)
                        {
                            if ((__ret_target & ~1u) == 0x02075252u) { continue; }
                            if ((__ret_target & ~1u) >= 0x02075242u && (__ret_target & ~1u) <= 0x02075267u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02075240", 0x02075260u, __ret_target); }
                            // R14 is captured before IndirectJump runs, so TailJump gets the value
                            // from before that jump along with the entry return target.
                            uint __tail_lr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret_target);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_lr, __returnTarget);
                        }
                        break; }
                    }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__ret_target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Passes base+64 to FUN_0202E040 and returns the base in R0, with R4 kept through a
            /// two-word stack frame. Unlike FUN_02075240, it writes no fields itself.
            /// </summary>
            public static void FUN_02075268(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02075268);
                uint __returnTarget = ctx.R14 & ~1u;
                // Declared outside the if block, though only the prologue path assigns and reads
                // them.
                uint __sp_before_56; uint __sp_after_56; uint tmp_58_0; uint tmp_58_1; uint tmp_58_2;
                // The only resume point is the instruction after the call. When it is taken, the
                // prologue and the call are skipped and execution goes straight to the epilogue,
                // which pops whatever frame R13 then points at.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x02075272))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075260u, 5, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02075268);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02075268);
                    }
                    __sp_before_56 = ctx.R13;
                    __sp_after_56 = __sp_before_56 - 8u;
                    NTRModern.ARM9.Memory.Write32(__sp_after_56, (uint)ctx.R4); NTRModern.ARM9.Memory.Write32(__sp_after_56 + 4u, (uint)ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_after_56, 2, true);
                    ctx.R13 = __sp_before_56 - 8u;
                    // R4 holds the base across the call so that it can be returned afterward.
                    ctx.R4 = ctx.R0;
                    tmp_58_0 = ctx.R0;
                    tmp_58_1 = (uint)(64);
                    tmp_58_2 = tmp_58_0 + tmp_58_1;
                    ctx.N = (int)tmp_58_2 < 0; ctx.Z = tmp_58_2 == 0; ctx.C = tmp_58_2 < tmp_58_0; ctx.V = ((int)((tmp_58_0 ^ tmp_58_2) & (tmp_58_1 ^ tmp_58_2))) < 0;
                    ctx.R0 = tmp_58_2;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E040, true);
                    // Bit 0 is set on the return address, as at the other call sites.
                    ctx.R14 = 0x02075273;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x02075272);
                    FUN_0202E040(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // On an unwind that this site cannot resume, the method returns with its frame
                    // still pushed and R4 not restored.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x02075272)) { return; } }
                }
                // Charges one cycle plus two fetches at 0x02075260 for the return block, which is
                // also where a resume lands.
                NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075260u, 2, true));
                uint tmp_72_0 = ctx.R4;
                uint tmp_72_1 = (uint)(0);
                uint tmp_72_2 = tmp_72_0 + tmp_72_1;
                ctx.N = (int)tmp_72_2 < 0; ctx.Z = tmp_72_2 == 0; ctx.C = tmp_72_2 < tmp_72_0; ctx.V = ((int)((tmp_72_0 ^ tmp_72_2) & (tmp_72_1 ^ tmp_72_2))) < 0;
                ctx.R0 = tmp_72_2;
                uint __sp_load_73_0 = ctx.R13;
                uint __sp_load_73_1 = __sp_load_73_0;
                // Restores the caller's R4 from the frame. The return address comes from the word
                // above it.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp_load_73_1);
                uint __ret_target = (uint)NTRModern.ARM9.Memory.Read32((uint)(__sp_load_73_1 + 4));
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_load_73_1, 2, false);
                ctx.R13 = __sp_load_73_0 + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret_target, (__ret_target & 1u) != 0);
                // This method has no loop, so there is no re-entry case. A mismatched address in
                // 0x0207526A..0x02075275 is a JumpError at the pop at 0x02075274, and any other
                // goes through IndirectJump and TailJump.
                if ((__ret_target & ~1u) != __returnTarget)
                {
                    if ((__ret_target & ~1u) >= 0x0207526Au && (__ret_target & ~1u) <= 0x02075275u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02075268", 0x02075274u, __ret_target); }
                    uint __tail_lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret_target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_lr, __returnTarget);
                }
                // Reached both on a normal return and when TailJump returns, so the Thumb bit
                // follows the popped address on either path.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__ret_target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Same shape as FUN_02075240 with other offsets: R1 goes to base+0x54, FUN_0202DFB8
            /// receives base+88, and the loop writes 65535 to three halfwords 28 bytes apart, at
            /// base+0, +28 and +56.
            /// </summary>
            public static void FUN_02075278(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02075278);
                uint __returnTarget = ctx.R14 & ~1u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Resumes at the instruction after the call or at the loop head, with the same
                    // effect on the frame and loop registers as in FUN_02075240.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02075284))
                    {
                        goto L_0x02075284;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207528A))
                    {
                        goto L_0x0207528A;
                    }
                }
                // The first block's fetches are charged in two parts: four at 0x02075260 and two
                // at 0x02075280.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075260u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075280u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02075278);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02075278);
                }
                uint __sp_before_88 = ctx.R13;
                uint __sp_after_88 = __sp_before_88 - 8u;
                NTRModern.ARM9.Memory.Write32(__sp_after_88, (uint)ctx.R4); NTRModern.ARM9.Memory.Write32(__sp_after_88 + 4u, (uint)ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_after_88, 2, true);
                ctx.R13 = __sp_before_88 - 8u;
                ctx.R4 = ctx.R0;
                uint tmp_90_0 = ctx.R0;
                uint tmp_90_1 = (uint)(88);
                uint tmp_90_2 = tmp_90_0 + tmp_90_1;
                ctx.N = (int)tmp_90_2 < 0; ctx.Z = tmp_90_2 == 0; ctx.C = tmp_90_2 < tmp_90_0; ctx.V = ((int)((tmp_90_0 ^ tmp_90_2) & (tmp_90_1 ^ tmp_90_2))) < 0;
                ctx.R0 = tmp_90_2;
                // 0x54 is 84, again 4 bytes below the argument address base+88.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + (0x54u), (uint)ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202DFB8, true);
                ctx.R14 = 0x02075285;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02075284);
                FUN_0202DFB8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x02075284)) { return; } }
            L_0x02075284:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075280u, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207529C);
                ctx.R2 = (uint)(65535);
                ctx.R3 = (uint)(0);
                // Stride 28, with the same limit of 3 as in FUN_02075240.
                ctx.R0 = (uint)(28);
            L_0x0207528A:
                uint __ret_target;
                while (true)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075280u, 6, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207528A);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207528A);
                        }
                        ctx.R1 = ctx.R3;
                        uint tmp_112_0 = ctx.R0;
                        uint tmp_112_1 = ctx.R1;
                        uint tmp_112_2 = tmp_112_0 * tmp_112_1;
                        ctx.R1 = tmp_112_2;
                        ctx.R3 = ctx.R3 + 1u;
                        // Trace: R3 values 0, 1 and 2 give offsets 0, 28 and 56. The third pass
                        // leaves R3 at 3 and ends the loop.
                        NTRModern.ARM9.Memory.Write16(ctx.R4 + (ctx.R1), (ushort)ctx.R2);
                        uint tmp_116_0 = ctx.R3;
                        uint tmp_116_1 = (uint)(3);
                        uint tmp_116_2 = tmp_116_0 - tmp_116_1;
                        ctx.N = (int)tmp_116_2 < 0;
                        ctx.V = ((int)((tmp_116_0 ^ tmp_116_1) & (tmp_116_0 ^ tmp_116_2))) < 0;
                        // The exit path charges one cycle plus two fetches at 0x02075280.
                        if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207528Au, true);; continue; } else { NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075280u, 2, true));
                        uint tmp_120_0 = ctx.R4;
                        uint tmp_120_1 = (uint)(0);
                        uint tmp_120_2 = tmp_120_0 + tmp_120_1;
                        ctx.N = (int)tmp_120_2 < 0; ctx.Z = tmp_120_2 == 0; ctx.C = tmp_120_2 < tmp_120_0; ctx.V = ((int)((tmp_120_0 ^ tmp_120_2) & (tmp_120_1 ^ tmp_120_2))) < 0;
                        ctx.R0 = tmp_120_2;
                        uint __sp_load_121_0 = ctx.R13;
                        uint __sp_load_121_1 = __sp_load_121_0;
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp_load_121_1);
                        __ret_target = (uint)NTRModern.ARM9.Memory.Read32((uint)(__sp_load_121_1 + 4));
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_load_121_1, 2, false);
                        ctx.R13 = __sp_load_121_0 + 8u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret_target, (__ret_target & 1u) != 0);
                        if ((__ret_target & ~1u) != __returnTarget)
                        {
                            // The loop head here is 0x0207528A. Other in-function targets in
                            // 0x0207527A..0x0207529F raise JumpError naming the pop at 0x02075298.
                            if ((__ret_target & ~1u) == 0x0207528Au) { continue; }
                            if ((__ret_target & ~1u) >= 0x0207527Au && (__ret_target & ~1u) <= 0x0207529Fu) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02075278", 0x02075298u, __ret_target); }
                            uint __tail_lr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret_target);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_lr, __returnTarget);
                        }
                        break; }
                    }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__ret_target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Passes base+88 to FUN_0202E040 and returns the base, doing the same work as
            /// FUN_02075268 at a different offset.
            /// </summary>
            public static void FUN_020752A0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020752A0);
                uint __returnTarget = ctx.R14 & ~1u;
                uint __sp_before_360; uint __sp_after_360; uint tmp_362_0; uint tmp_362_1; uint tmp_362_2;
                // Taking the resume at 0x020752AA skips the prologue and the call and runs only
                // the epilogue.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020752AA))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020752A0u, 5, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020752A0);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020752A0);
                    }
                    __sp_before_360 = ctx.R13;
                    __sp_after_360 = __sp_before_360 - 8u;
                    NTRModern.ARM9.Memory.Write32(__sp_after_360, (uint)ctx.R4); NTRModern.ARM9.Memory.Write32(__sp_after_360 + 4u, (uint)ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_after_360, 2, true);
                    ctx.R13 = __sp_before_360 - 8u;
                    // The base is parked in R4, because R0 becomes the argument base+88.
                    ctx.R4 = ctx.R0;
                    tmp_362_0 = ctx.R0;
                    tmp_362_1 = (uint)(88);
                    tmp_362_2 = tmp_362_0 + tmp_362_1;
                    ctx.N = (int)tmp_362_2 < 0; ctx.Z = tmp_362_2 == 0; ctx.C = tmp_362_2 < tmp_362_0; ctx.V = ((int)((tmp_362_0 ^ tmp_362_2) & (tmp_362_1 ^ tmp_362_2))) < 0;
                    ctx.R0 = tmp_362_2;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E040, true);
                    ctx.R14 = 0x020752AB;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020752AA);
                    FUN_0202E040(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If the unwind cannot resume here, the method returns without popping its
                    // frame.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020752AA)) { return; } }
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020752A0u, 2, true));
                uint tmp_376_0 = ctx.R4;
                uint tmp_376_1 = (uint)(0);
                uint tmp_376_2 = tmp_376_0 + tmp_376_1;
                ctx.N = (int)tmp_376_2 < 0; ctx.Z = tmp_376_2 == 0; ctx.C = tmp_376_2 < tmp_376_0; ctx.V = ((int)((tmp_376_0 ^ tmp_376_2) & (tmp_376_1 ^ tmp_376_2))) < 0;
                ctx.R0 = tmp_376_2;
                uint __sp_load_377_0 = ctx.R13;
                uint __sp_load_377_1 = __sp_load_377_0;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp_load_377_1);
                uint __ret_target = (uint)NTRModern.ARM9.Memory.Read32((uint)(__sp_load_377_1 + 4));
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_load_377_1, 2, false);
                ctx.R13 = __sp_load_377_0 + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret_target, (__ret_target & 1u) != 0);
                if ((__ret_target & ~1u) != __returnTarget)
                {
                    // Mismatched targets in 0x020752A2..0x020752AD raise JumpError for the pop at
                    // 0x020752AC.
                    if ((__ret_target & ~1u) >= 0x020752A2u && (__ret_target & ~1u) <= 0x020752ADu) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020752A0", 0x020752ACu, __ret_target); }
                    uint __tail_lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret_target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_lr, __returnTarget);
                }
                // Reached on a normal return and when TailJump returns.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__ret_target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Stores R1 at base+0x8C, calls FUN_0202DFB8 with base+144, then writes 65535 to five
            /// halfwords 28 bytes apart and returns the base.
            /// </summary>
            public static void FUN_020752B0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020752B0);
                uint __returnTarget = ctx.R14 & ~1u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020752C0))
                    {
                        goto L_0x020752C0;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020752C6))
                    {
                        goto L_0x020752C6;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020752A0u, 8, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020752B0);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020752B0);
                }
                uint __sp_before_392 = ctx.R13;
                uint __sp_after_392 = __sp_before_392 - 8u;
                NTRModern.ARM9.Memory.Write32(__sp_after_392, (uint)ctx.R4); NTRModern.ARM9.Memory.Write32(__sp_after_392 + 4u, (uint)ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_after_392, 2, true);
                ctx.R13 = __sp_before_392 - 8u;
                ctx.R4 = ctx.R0;
                // Unlike FUN_02075240 and FUN_02075278, the store uses R0 as a computed address
                // with a plain add. No flags change until the add that forms the call argument.
                ctx.R0 = ctx.R0 + (0x8Cu);
                NTRModern.ARM9.Memory.Write32(ctx.R0, (uint)ctx.R1);
                // R0 is reset from R4 because the store left it at base+0x8C. 0x8C is 140, 4 bytes
                // below the call argument base+144.
                ctx.R0 = ctx.R4;
                uint tmp_396_0 = ctx.R0;
                uint tmp_396_1 = (uint)(144);
                uint tmp_396_2 = tmp_396_0 + tmp_396_1;
                ctx.N = (int)tmp_396_2 < 0; ctx.Z = tmp_396_2 == 0; ctx.C = tmp_396_2 < tmp_396_0; ctx.V = ((int)((tmp_396_0 ^ tmp_396_2) & (tmp_396_1 ^ tmp_396_2))) < 0;
                ctx.R0 = tmp_396_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202DFB8, true);
                ctx.R14 = 0x020752C1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020752C0);
                FUN_0202DFB8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020752C0)) { return; } }
            L_0x020752C0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020752C0u, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020752D8);
                ctx.R2 = (uint)(65535);
                ctx.R3 = (uint)(0);
                // Stride 28 again, but the limit below is 5 instead of 3.
                ctx.R0 = (uint)(28);
            L_0x020752C6:
                uint __ret_target;
                while (true)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020752C0u, 6, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020752C6);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020752C6);
                        }
                        ctx.R1 = ctx.R3;
                        uint tmp_416_0 = ctx.R0;
                        uint tmp_416_1 = ctx.R1;
                        uint tmp_416_2 = tmp_416_0 * tmp_416_1;
                        ctx.R1 = tmp_416_2;
                        ctx.R3 = ctx.R3 + 1u;
                        // Trace with limit 5: R3 values 0 through 4 give offsets 0, 28, 56, 84 and
                        // 112 from R4. The last entry ends at base+114, below the word stored at
                        // base+140.
                        NTRModern.ARM9.Memory.Write16(ctx.R4 + (ctx.R1), (ushort)ctx.R2);
                        uint tmp_420_0 = ctx.R3;
                        uint tmp_420_1 = (uint)(5);
                        uint tmp_420_2 = tmp_420_0 - tmp_420_1;
                        ctx.N = (int)tmp_420_2 < 0;
                        // After the fifth store R3 is 5; 5 minus 5 is 0, N and V are both false,
                        // and the loop exits.
                        ctx.V = ((int)((tmp_420_0 ^ tmp_420_1) & (tmp_420_0 ^ tmp_420_2))) < 0;
                        if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020752C6u, true);; continue; } else { NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020752C0u, 2, true));
                        uint tmp_424_0 = ctx.R4;
                        uint tmp_424_1 = (uint)(0);
                        uint tmp_424_2 = tmp_424_0 + tmp_424_1;
                        ctx.N = (int)tmp_424_2 < 0; ctx.Z = tmp_424_2 == 0; ctx.C = tmp_424_2 < tmp_424_0; ctx.V = ((int)((tmp_424_0 ^ tmp_424_2) & (tmp_424_1 ^ tmp_424_2))) < 0;
                        ctx.R0 = tmp_424_2;
                        uint __sp_load_425_0 = ctx.R13;
                        uint __sp_load_425_1 = __sp_load_425_0;
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp_load_425_1);
                        __ret_target = (uint)NTRModern.ARM9.Memory.Read32((uint)(__sp_load_425_1 + 4));
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_load_425_1, 2, false);
                        ctx.R13 = __sp_load_425_0 + 8u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret_target, (__ret_target & 1u) != 0);
                        if ((__ret_target & ~1u) != __returnTarget)
                        {
                            // The loop head is 0x020752C6. Other in-function targets in
                            // 0x020752B2..0x020752DB raise JumpError for the pop at 0x020752D4.
                            if ((__ret_target & ~1u) == 0x020752C6u) { continue; }
                            if ((__ret_target & ~1u) >= 0x020752B2u && (__ret_target & ~1u) <= 0x020752DBu) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020752B0", 0x020752D4u, __ret_target); }
                            uint __tail_lr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret_target);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_lr, __returnTarget);
                        }
                        break; }
                    }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__ret_target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Passes base+144 to FUN_0202E040 and returns the base. It uses the same offset that
            /// FUN_020752B0 passes to FUN_0202DFB8, as FUN_02075268 and FUN_020752A0 do for the
            /// other two.
            /// </summary>
            public static void FUN_020752DC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020752DC);
                uint __returnTarget = ctx.R14 & ~1u;
                uint __sp_before_496; uint __sp_after_496; uint tmp_498_0; uint tmp_498_1; uint tmp_498_2;
                // Taking the resume at 0x020752E6 skips straight to the epilogue, which pops the
                // frame that R13 points at.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020752E6))
                {
                    // The block's fetches are split: two at 0x020752C0 and three at 0x020752E0.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020752C0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020752E0u, 3, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020752DC);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020752DC);
                    }
                    __sp_before_496 = ctx.R13;
                    __sp_after_496 = __sp_before_496 - 8u;
                    NTRModern.ARM9.Memory.Write32(__sp_after_496, (uint)ctx.R4); NTRModern.ARM9.Memory.Write32(__sp_after_496 + 4u, (uint)ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_after_496, 2, true);
                    ctx.R13 = __sp_before_496 - 8u;
                    // R4 keeps the base across FUN_0202E040 for the return value.
                    ctx.R4 = ctx.R0;
                    tmp_498_0 = ctx.R0;
                    tmp_498_1 = (uint)(144);
                    tmp_498_2 = tmp_498_0 + tmp_498_1;
                    ctx.N = (int)tmp_498_2 < 0; ctx.Z = tmp_498_2 == 0; ctx.C = tmp_498_2 < tmp_498_0; ctx.V = ((int)((tmp_498_0 ^ tmp_498_2) & (tmp_498_1 ^ tmp_498_2))) < 0;
                    ctx.R0 = tmp_498_2;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E040, true);
                    ctx.R14 = 0x020752E7;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020752E6);
                    FUN_0202E040(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020752E6)) { return; } }
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020752E0u, 2, true));
                uint tmp_512_0 = ctx.R4;
                uint tmp_512_1 = (uint)(0);
                uint tmp_512_2 = tmp_512_0 + tmp_512_1;
                ctx.N = (int)tmp_512_2 < 0; ctx.Z = tmp_512_2 == 0; ctx.C = tmp_512_2 < tmp_512_0; ctx.V = ((int)((tmp_512_0 ^ tmp_512_2) & (tmp_512_1 ^ tmp_512_2))) < 0;
                ctx.R0 = tmp_512_2;
                uint __sp_load_513_0 = ctx.R13;
                uint __sp_load_513_1 = __sp_load_513_0;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp_load_513_1);
                uint __ret_target = (uint)NTRModern.ARM9.Memory.Read32((uint)(__sp_load_513_1 + 4));
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_load_513_1, 2, false);
                ctx.R13 = __sp_load_513_0 + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret_target, (__ret_target & 1u) != 0);
                if ((__ret_target & ~1u) != __returnTarget)
                {
                    // The JumpError range is 0x020752DE..0x020752E9, naming the pop at 0x020752E8.
                    if ((__ret_target & ~1u) >= 0x020752DEu && (__ret_target & ~1u) <= 0x020752E9u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020752DC", 0x020752E8u, __ret_target); }
                    uint __tail_lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret_target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_lr, __returnTarget);
                }
                // Reached on a normal return and when TailJump returns, so the Thumb bit follows
                // the popped address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__ret_target & 1u) << 5), 0xFF);
            }

        }
    }
}
