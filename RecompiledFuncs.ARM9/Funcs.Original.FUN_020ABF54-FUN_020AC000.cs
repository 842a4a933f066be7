/*
 * Two guest Thumb routines run against the CPU state held in ctx. FUN_020AC000 folds a byte range
 * into a 32-bit value. FUN_020ABF54 uses that value to search a chained bucket table for a node
 * with the same length and bytes; on a miss it allocates, fills and links a new node at the head
 * of its chain, and calls FUN_020AC028 once the entry count exceeds the bucket count. Both
 * routines add cycle costs to the scheduler and push R3–R7 and LR on the guest stack on entry.
 * After every outgoing call, the unwinding check and the resume table at entry let execution
 * continue at the label that follows that call.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a table pointer in R0, a data pointer in R1 and a signed length in R2, and returns
        /// a node pointer in R0. The table holds the bucket array pointer at +0, the bucket count
        /// at +4, the entry count at +8 and a word at +12. Each node holds a next link at +16, a
        /// length at +20, a hash at +24 and data from +28.
        /// </summary>
        public static void FUN_020ABF54(RecompContext ctx)
        {
            // Holds the return address popped by whichever epilogue runs; the CPSR update at the
            // end reads its low bit.
            uint _retval;
            NoteEntry(0x020ABF54);
            // RA is the incoming LR with the Thumb bit cleared; each epilogue compares the popped
            // address against it to tell a plain return from any other target.
            uint RA = ctx.R14 & ~1u;
            // A pending resume re-enters directly at the label that follows one of the calls
            // below, so no prologue runs again and no state is recomputed on that path.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020ABF64)) goto loc_20ABF64;
                if (TakePendingResume(0x020ABF66)) goto loc_20ABF66;
                if (TakePendingResume(0x020ABF6E)) goto loc_20ABF6E;
                if (TakePendingResume(0x020ABF7E)) goto loc_20ABF7E;
                if (TakePendingResume(0x020ABF90)) goto loc_20ABF90;
                if (TakePendingResume(0x020ABF98)) goto loc_20ABF98;
                if (TakePendingResume(0x020ABF9A)) goto loc_20ABF9A;
                if (TakePendingResume(0x020ABFA6)) goto loc_20ABFA6;
                if (TakePendingResume(0x020ABFAE)) goto loc_20ABFAE;
                if (TakePendingResume(0x020ABFB2)) goto loc_20ABFB2;
                if (TakePendingResume(0x020ABFC2)) goto loc_20ABFC2;
                if (TakePendingResume(0x020ABFD2)) goto loc_20ABFD2;
                if (TakePendingResume(0x020ABFF6)) goto loc_20ABFF6;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF40, 5, thumb: true);
            NoteBlock(ctx, 0x020ABF54);
            // Lets scheduled events run before the block body once the cycle count reaches the
            // next event time.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020ABF54);
            {
                uint RSP = (uint)ctx.R13;
                // Six words go below SP: R3 at SP-24 up through LR at SP-4; SP is lowered only
                // after all of them are written.
                uint EA = RSP - 24;
                Write32(EA, (uint)ctx.R3);
                Write32(EA + 4, (uint)ctx.R4);
                Write32(EA + 8, (uint)ctx.R5);
                Write32(EA + 12, (uint)ctx.R6);
                Write32(EA + 16, (uint)ctx.R7);
                Write32(EA + 20, (uint)ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(EA, 6, true);
                ctx.R13 = RSP - 24;
            }
            // From here on, R4 holds the table, R7 the data pointer and R6 the length.
            ctx.R4 = ctx.R0;
            ctx.R7 = ctx.R1;
            uint _r2 = ctx.R2;
            // A negative length means it is unknown; for any value of zero or more the call to
            // FUN_0200FD20 is skipped.
            ctx.N = (int)_r2 < 0;
            ctx.R6 = _r2;
            if (!ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020ABF66, thumb: true);
                goto loc_20ABF66;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF40, 1, thumb: true) + FetchCycles(0x020ABF60, 2, thumb: true);
            ulong _ops_4 = ctx.R7;
            ulong _ops_5 = 0;
            // Adding zero only sets flags, so C and V always end up false: for R7 = 0x80000000, N
            // is true, Z is false and R0 receives the same value.
            ulong _res_3 = _ops_4 + _ops_5;
            ctx.N = (int)_res_3 < 0;
            ctx.Z = (uint)_res_3 == 0;
            ctx.C = (_res_3 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_4 ^ _ops_5) < 0 && (int)(_ops_4 ^ _res_3) < 0;
            ctx.R0 = (uint)_res_3;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0200FD20, thumb: true);
            ctx.R14 = 0x020ABF65;
            PushActiveCall(0x020ABF64);
            // FUN_0200FD20 receives the data pointer in R0, and its result replaces the length in
            // R6.
            Funcs.FUN_0200FD20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ABF64)) return;
        loc_20ABF64:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF60, 1, thumb: true);
            ctx.R6 = ctx.R0;
        loc_20ABF66:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF60, 4, thumb: true);
            ctx.R0 = ctx.R7;
            ulong _ops_6 = ctx.R6;
            ulong _ops_7 = 0;
            ulong _res_8 = _ops_6 + _ops_7;
            ctx.N = (int)_res_8 < 0;
            ctx.Z = (uint)_res_8 == 0;
            ctx.C = (_res_8 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_6 ^ _ops_7) < 0 && (int)(_ops_6 ^ _res_8) < 0;
            ctx.R1 = (uint)_res_8;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AC000, thumb: true);
            ctx.R14 = 0x020ABF6F;
            PushActiveCall(0x020ABF6E);
            // FUN_020AC000 gets the data pointer in R0 and the length in R1, and its hash comes
            // back in R0.
            Funcs.FUN_020AC000(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ABF6E)) return;
        loc_20ABF6E:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF60, 8, thumb: true);
            ctx.R1 = (uint)(Word(ctx.R4 + 4));
            // The bucket count minus one masks the hash. With 16 buckets and hash 0x1234, 0x1234 &
            // 15 = 4, and shifting left by 2 gives byte offset 16 into the bucket array.
            ctx.R1 = (uint)((int)ctx.R1 - 1);
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R1 = (uint)(Word(ctx.R4));
            // The slot offset goes into the stack word that held the caller's R3; later steps
            // reload it from there, and the epilogue restores it into R3.
            Write32(ctx.R13, (uint)ctx.R0);
            // R5 starts at the bucket head, which may be zero when the chain is empty.
            ctx.R5 = (uint)(Word(ctx.R1 + ctx.R0));
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020ABF9A, thumb: true);
            goto loc_20ABF9A;
        loc_20ABF7E:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF60, 1, thumb: true) + FetchCycles(0x020ABF80, 2, thumb: true);
            NoteBlock(ctx, 0x020ABF7E);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020ABF7E);
            // A node is checked further only when its stored length at +20 equals R6; otherwise
            // the walk moves straight on to the next node.
            ctx.R0 = (uint)(Word(ctx.R5 + 20));
            ulong _ops_9 = ctx.R0;
            ulong _ops_10 = ctx.R6;
            ulong _res_11 = _ops_9 - _ops_10;
            ctx.Z = (uint)_res_11 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020ABF98, thumb: true);
                goto loc_20ABF98;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF80, 6, thumb: true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R1 + 28;
            ulong _ops_12 = ctx.R6;
            ulong _ops_13 = 0;
            ulong _res_14 = _ops_12 + _ops_13;
            ctx.N = (int)_res_14 < 0;
            ctx.Z = (uint)_res_14 == 0;
            ctx.C = (_res_14 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_12 ^ _ops_13) < 0 && (int)(_ops_12 ^ _res_14) < 0;
            ctx.R2 = (uint)_res_14;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0200E4C4, thumb: true);
            ctx.R14 = 0x020ABF91;
            PushActiveCall(0x020ABF90);
            // FUN_0200E4C4 receives the search data in R0, the node's data at +28 in R1 and the
            // length in R2; a zero result counts as a match.
            Funcs.FUN_0200E4C4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ABF90)) return;
        loc_20ABF90:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF80, 2, thumb: true);
            ulong _r0 = ctx.R0;
            ctx.Z = (uint)_r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020ABF98, thumb: true);
                goto loc_20ABF98;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x020ABF80, 2, thumb: true);
            ulong _ops_40 = ctx.R5;
            ulong _ops_41 = 0;
            ulong _res_42 = _ops_40 + _ops_41;
            ctx.N = (int)_res_42 < 0;
            ctx.Z = (uint)_res_42 == 0;
            ctx.C = (_res_42 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_40 ^ _ops_41) < 0 && (int)(_ops_40 ^ _res_42) < 0;
            // On a match, the existing node goes back in R0, and no allocation or count change
            // takes place.
            ctx.R0 = (uint)_res_42;
            {
                // Pops the saved registers and the return address off the guest stack, restoring
                // SP to its value on entry.
                uint EA = (uint)ctx.R13;
                ctx.R3 = (uint)Read32(EA);
                ctx.R4 = (uint)Read32(EA + 4);
                ctx.R5 = (uint)Read32(EA + 8);
                ctx.R6 = (uint)Read32(EA + 12);
                ctx.R7 = (uint)Read32(EA + 16);
                _retval = (uint)Read32(EA + 20);
                NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(EA, 6, false);
                ctx.R13 = EA + 24;
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(_retval, thumb: (_retval & 1u) != 0);
                // A popped address that differs from RA goes to a matching label inside this
                // routine, or else to an indirect jump followed by a tail transfer.
                if ((_retval & ~1u) != RA)
                {
                    switch (_retval & ~1u)
                    {
                        case 0x020ABF66: goto loc_20ABF66;
                        case 0x020ABF7E: goto loc_20ABF7E;
                        case 0x020ABF98: goto loc_20ABF98;
                        case 0x020ABF9A: goto loc_20ABF9A;
                        case 0x020ABFB2: goto loc_20ABFB2;
                        case 0x020ABFF6: goto loc_20ABFF6;
                    }
                    // The unsigned subtraction covers 0x020ABF56 up to 0x020ABFFF. An address such
                    // as 0x020ABF70 lies in range but is not one of the listed labels, so it
                    // raises a jump error instead of leaving the routine.
                    if ((_retval & ~1u) - 0x020ABF56u < 0xAAu)
                        throw JumpError("FUN_020ABF54", 0x020ABF96, _retval);
                    uint _RA = ctx.R14;
                    IndirectJump(ctx, _retval);
                    TailJump(ctx, _RA, RA);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)_retval & 1) << 5, 0xFF);
                return;
            }
        loc_20ABF98:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF80, 1, thumb: true);
            // Follows the chain link stored at node offset +16.
            ctx.R5 = (uint)(Word(ctx.R5 + 16));
        loc_20ABF9A:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF80, 2, thumb: true);
            ulong _r5 = ctx.R5;
            ctx.Z = (uint)_r5 == 0;
            // A zero link ends the walk without a match and falls through to building a new node.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020ABF7E, thumb: true);
                goto loc_20ABF7E;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABF80, 1, thumb: true) + FetchCycles(0x020ABFA0, 3, thumb: true);
            ctx.R0 = ctx.R6;
            ulong _ops_15 = ctx.R0;
            ulong _ops_16 = 32;
            // Requests len + 32 bytes: 28 bytes of header, len bytes of data and the zero byte
            // written at 28 + len, so a length of 5 asks for 37.
            ulong _res_17 = _ops_15 + _ops_16;
            ctx.N = (int)_res_17 < 0;
            ctx.Z = (uint)_res_17 == 0;
            ctx.C = (_res_17 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_15 ^ _ops_16) < 0 && (int)(_ops_15 ^ _res_17) < 0;
            ctx.R0 = (uint)_res_17;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A8BA0, thumb: true);
            ctx.R14 = 0x020ABFA7;
            PushActiveCall(0x020ABFA6);
            Funcs.FUN_020A8BA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ABFA6)) return;
        loc_20ABFA6:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABFA0, 2, thumb: true);
            ulong _r0_18 = ctx.R0;
            ulong _ops_19 = _r0_18;
            ulong _ops_20 = 0;
            ulong _res_21 = _ops_19 + _ops_20;
            ctx.N = (int)_res_21 < 0;
            ctx.Z = (uint)_res_21 == 0;
            ctx.C = (_res_21 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_19 ^ _ops_20) < 0 && (int)(_ops_19 ^ _res_21) < 0;
            ctx.R5 = (uint)_res_21;
            // When FUN_020A8BA0 returns zero, the calls to FUN_020A8E10 and the store at +0 are
            // skipped, and execution goes straight to filling the node.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020ABFB2, thumb: true);
                goto loc_20ABFB2;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABFA0, 2, thumb: true);
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A8E10, thumb: true);
            ctx.R14 = 0x020ABFAF;
            PushActiveCall(0x020ABFAE);
            Funcs.FUN_020A8E10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ABFAE)) return;
        loc_20ABFAE:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABFA0, 2, thumb: true) + ReadWordCycles(0x020ABFFC);
            ctx.R0 = 0x02109E08;
            // R0 here is a fixed address loaded from a literal word, and it is written into the
            // node's first word after FUN_020A8E10 runs on the node.
            Write32(ctx.R5, (uint)ctx.R0);
        loc_20ABFB2:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABFA0, 7, thumb: true) + FetchCycles(0x020ABFC0, 1, thumb: true);
            ctx.R0 = (uint)(Word(ctx.R4 + 12));
            ctx.R1 = ctx.R7;
            // The new node's +12 word is copied from the table's +12 word.
            Write32(ctx.R5 + 12, (uint)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 28;
            ulong _ops_22 = ctx.R6;
            ulong _ops_23 = 0;
            ulong _res_24 = _ops_22 + _ops_23;
            ctx.N = (int)_res_24 < 0;
            ctx.Z = (uint)_res_24 == 0;
            ctx.C = (_res_24 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_22 ^ _ops_23) < 0 && (int)(_ops_22 ^ _res_24) < 0;
            ctx.R2 = (uint)_res_24;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0200E468, thumb: true);
            ctx.R14 = 0x020ABFC3;
            PushActiveCall(0x020ABFC2);
            // FUN_0200E468 receives the node's data area (node + 28) in R0, the source pointer in
            // R1 and the length in R2.
            Funcs.FUN_0200E468(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ABFC2)) return;
        loc_20ABFC2:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABFC0, 8, thumb: true);
            ctx.R1 = 0;
            ctx.R0 = ctx.R5 + ctx.R6;
            // Writes a zero byte just past the data, at node + 28 + len; for len 5 that is offset
            // 33.
            Write8(ctx.R0 + 28, (byte)ctx.R1);
            Write32(ctx.R5 + 20, (uint)ctx.R6);
            ctx.R0 = ctx.R7;
            ulong _ops_25 = ctx.R6;
            ulong _ops_26 = 0;
            ulong _res_27 = _ops_25 + _ops_26;
            ctx.N = (int)_res_27 < 0;
            ctx.Z = (uint)_res_27 == 0;
            ctx.C = (_res_27 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_25 ^ _ops_26) < 0 && (int)(_ops_25 ^ _res_27) < 0;
            ctx.R1 = (uint)_res_27;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AC000, thumb: true);
            ctx.R14 = 0x020ABFD3;
            PushActiveCall(0x020ABFD2);
            // The hash is computed again from the same pointer and length, and the result is
            // stored at node offset +24.
            Funcs.FUN_020AC000(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ABFD2)) return;
        loc_20ABFD2:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABFC0, 7, thumb: true) + FetchCycles(0x020ABFE0, 7, thumb: true);
            Write32(ctx.R5 + 24, (uint)ctx.R0);
            ctx.R1 = (uint)(Word(ctx.R4));
            ctx.R0 = (uint)(Word(ctx.R13));
            // The offset saved at [SP] is reloaded because R0 and R1 were overwritten by the
            // calls; the current bucket head becomes the new node's next link.
            ctx.R0 = (uint)(Word(ctx.R1 + ctx.R0));
            Write32(ctx.R5 + 16, (uint)ctx.R0);
            ctx.R1 = (uint)(Word(ctx.R4));
            ctx.R0 = (uint)(Word(ctx.R13));
            // The bucket slot is then pointed at the new node, so each insertion goes at the head
            // of its chain.
            Write32(ctx.R1 + ctx.R0, (uint)ctx.R5);
            ctx.R0 = (uint)(Word(ctx.R4 + 8));
            ctx.R1 = (uint)(Word(ctx.R4 + 4));
            ctx.R0 = ctx.R0 + 1;
            Write32(ctx.R4 + 8, (uint)ctx.R0);
            ulong _ops_28 = ctx.R0;
            ulong _ops_29 = ctx.R1;
            ulong _res_30 = _ops_28 - _ops_29;
            ctx.Z = (uint)_res_30 == 0;
            // The skip is taken when count is at most the bucket count. With 8 buckets, a count
            // rising to 8 skips the call, while a count of 9 calls FUN_020AC028 with the table in
            // R0 and 16 in R1.
            ctx.C = (uint)_ops_28 >= (uint)_ops_29;
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020ABFF6, thumb: true);
                goto loc_20ABFF6;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020ABFE0, 4, thumb: true);
            ulong _ops_31 = ctx.R4;
            ulong _ops_32 = 0;
            ulong _res_33 = _ops_31 + _ops_32;
            ctx.V = (int)~(uint)(_ops_31 ^ _ops_32) < 0 && (int)(_ops_31 ^ _res_33) < 0;
            ctx.R0 = (uint)_res_33;
            ulong _ops_34 = ctx.R1;
            ulong _ops_35 = 1;
            ulong _res_36 = _ops_34 << (int)_ops_35;
            ctx.N = (int)_res_36 < 0;
            ctx.Z = (uint)_res_36 == 0;
            // The shift left by one puts the old bit 31 into C and sets N and Z from the doubled
            // value.
            ctx.C = (_ops_34 & 0x80000000U) != 0;
            ctx.R1 = (uint)_res_36;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AC028, thumb: true);
            ctx.R14 = 0x020ABFF7;
            PushActiveCall(0x020ABFF6);
            Funcs.FUN_020AC028(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ABFF6)) return;
        loc_20ABFF6:
            NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x020ABFE0, 2, thumb: true);
            ulong _ops_37 = ctx.R5;
            ulong _ops_38 = 0;
            ulong _res_39 = _ops_37 + _ops_38;
            ctx.N = (int)_res_39 < 0;
            ctx.Z = (uint)_res_39 == 0;
            ctx.C = (_res_39 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_37 ^ _ops_38) < 0 && (int)(_ops_37 ^ _res_39) < 0;
            // Returns the newly built node in R0 whether or not FUN_020AC028 was called.
            ctx.R0 = (uint)_res_39;
            {
                uint EA = (uint)ctx.R13;
                ctx.R3 = (uint)Read32(EA);
                ctx.R4 = (uint)Read32(EA + 4);
                ctx.R5 = (uint)Read32(EA + 8);
                ctx.R6 = (uint)Read32(EA + 12);
                ctx.R7 = (uint)Read32(EA + 16);
                _retval = (uint)Read32(EA + 20);
                NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(EA, 6, false);
                ctx.R13 = EA + 24;
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(_retval, thumb: (_retval & 1u) != 0);
                if ((_retval & ~1u) != RA)
                {
                    switch (_retval & ~1u)
                    {
                        case 0x020ABF66: goto loc_20ABF66;
                        case 0x020ABF7E: goto loc_20ABF7E;
                        case 0x020ABF98: goto loc_20ABF98;
                        case 0x020ABF9A: goto loc_20ABF9A;
                        case 0x020ABFB2: goto loc_20ABFB2;
                        case 0x020ABFF6: goto loc_20ABFF6;
                    }
                    if ((_retval & ~1u) - 0x020ABF56u < 0xAAu)
                        throw JumpError("FUN_020ABF54", 0x020ABFF8, _retval);
                    uint _RA = ctx.R14;
                    IndirectJump(ctx, _retval);
                    TailJump(ctx, _RA, RA);
                }
            }
            // Sets the CPSR T bit from bit 0 of the return address, so an odd address keeps Thumb
            // state on return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)_retval & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Hashes R1 bytes starting at R0 and returns the hash in R0. Each pass reads one byte and
        /// advances R0 by one, while the count left drops by a step of (len &gt;&gt; 5) | 1, so
        /// longer inputs read only a leading part of the bytes.
        /// </summary>
        public static void FUN_020AC000(RecompContext ctx)
        {
            NoteEntry(0x020AC000);
            uint RA = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020AC00E)) goto loc_20AC00E;
                if (TakePendingResume(0x020AC01E)) goto loc_20AC01E;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AC000, 7, thumb: true);
            NoteBlock(ctx, 0x020AC000);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020AC000);
            {
                uint RSP = (uint)ctx.R13;
                uint EA = RSP - 24;
                Write32(EA, (uint)ctx.R3);
                Write32(EA + 4, (uint)ctx.R4);
                Write32(EA + 8, (uint)ctx.R5);
                Write32(EA + 12, (uint)ctx.R6);
                Write32(EA + 16, (uint)ctx.R7);
                Write32(EA + 20, (uint)ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(EA, 6, true);
                ctx.R13 = RSP - 24;
            }
            // The step is len >> 5 with bit 0 forced on, so it is never zero: len 10 gives 1, and
            // len 64 gives 3.
            ctx.R4 = ctx.R1 >> 5;
            ctx.R2 = 1;
            ctx.R3 = ctx.R1;
            ctx.R4 = ctx.R4 | ctx.R2;
            // R5 stays zero, so each read is at R0 itself as R0 advances.
            ctx.R5 = 0;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AC01E, thumb: true);
            goto loc_20AC01E;
        loc_20AC00E:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AC000, 8, thumb: true);
            NoteBlock(ctx, 0x020AC00E);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020AC00E);
            // The byte is sign-extended: 0x7F adds 127, and 0xFF adds -1 (0xFFFFFFFF).
            ctx.R2 = (uint)(sbyte)Read8(ctx.R0 + ctx.R5);
            ctx.R7 = ctx.R3 << 5;
            ctx.R6 = ctx.R3 >> 2;
            ctx.R6 = ctx.R7 + ctx.R6;
            ctx.R2 = ctx.R2 + ctx.R6;
            ctx.R0 = ctx.R0 + 1;
            // h ^= (h << 5) + (h >> 2) + byte. Starting from h = 1 with byte 1: 32 + 0 + 1 = 33,
            // and 1 ^ 33 = 32.
            ctx.R3 = ctx.R3 ^ ctx.R2;
            ctx.R1 = ctx.R1 - ctx.R4;
        loc_20AC01E:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AC000, 1, thumb: true) + FetchCycles(0x020AC020, 1, thumb: true);
            ulong _ops_31 = ctx.R1;
            ulong _ops_32 = ctx.R4;
            // Loops while the count left is at least the step. For len 64 with step 3, the count
            // runs 64, 61, …, 4, giving 21 passes over the first 21 bytes.
            ctx.C = (uint)_ops_31 >= (uint)_ops_32;
            if (ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AC00E, thumb: true);
                goto loc_20AC00E;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x020AC020, 2, thumb: true);
            ulong _ops_33 = ctx.R3;
            ulong _ops_34 = 0;
            ulong _res_35 = _ops_33 + _ops_34;
            ctx.N = (int)_res_35 < 0;
            ctx.Z = (uint)_res_35 == 0;
            ctx.C = (_res_35 & 0x100000000UL) != 0;
            ctx.V = (int)~(uint)(_ops_33 ^ _ops_34) < 0 && (int)(_ops_33 ^ _res_35) < 0;
            // The hash starts as the length itself, so a length of zero runs no passes and returns
            // 0.
            ctx.R0 = (uint)_res_35;
            {
                uint EA = (uint)ctx.R13;
                ctx.R3 = (uint)Read32(EA);
                ctx.R4 = (uint)Read32(EA + 4);
                ctx.R5 = (uint)Read32(EA + 8);
                ctx.R6 = (uint)Read32(EA + 12);
                ctx.R7 = (uint)Read32(EA + 16);
                uint _retval = (uint)Read32(EA + 20);
                NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(EA, 6, false);
                ctx.R13 = EA + 24;
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(_retval, thumb: (_retval & 1u) != 0);
                if ((_retval & ~1u) != RA)
                {
                    switch (_retval & ~1u)
                    {
                        case 0x020AC00E: goto loc_20AC00E;
                        case 0x020AC01E: goto loc_20AC01E;
                    }
                    // Return targets from 0x020AC002 to 0x020AC025 that are not the two loop
                    // labels raise a jump error.
                    if ((_retval & ~1u) - 0x020AC002u < 0x24u)
                        throw JumpError("FUN_020AC000", 0x020AC024, _retval);
                    uint _RA = ctx.R14;
                    IndirectJump(ctx, _retval);
                    TailJump(ctx, _RA, RA);
                }
            }
            // This T bit comes from bit 0 of R14 after the pop, not from the popped return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
