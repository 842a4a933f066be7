/*
 * Emulates four ARM7 routines on the RecompContext register file and guest memory. Each charges
 * Scheduler.Cycles per block, runs HandleEvents once the count reaches NextEvent, and ends by
 * popping saved registers and returning through R14. FUN_027E6F30 builds tables inside a structure
 * reached through the word at offset 1360 of a literal: a 31-entry chain of next indices at offset
 * 760 and two runs of halfwords at 1788 and 1804. FUN_027E6FE8 checks fields of a structure found
 * the same way before setting its word at offset 1844 to 1, and static_2_027E70F8 reads the run at
 * 1804, indexed by R11, to fill stack slots. Calls record their return point with PushActiveCall,
 * and a pending resume can re-enter a method at the matching label.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        // mm3 — entry 41840380
        
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        [SkipLocalsInit]
        public static void FUN_027E6EFC(RecompContext ctx)
        {
            NoteEntry(41840380);
            // lr_uint keeps the caller's return address with bit 0 cleared, so the epilogue can
            // tell a plain return from any other value popped into R14.
            uint lr_uint = ctx.R14 & 0xFFFFFFFEu;
            // The body is skipped only when a pending resume names 41840420, the return point
            // after the FUN_027E7E80 call; execution then goes straight to the epilogue loop.
            if (!HasPendingResume || !TakePendingResume(41840420)) {
                Scheduler.Cycles += 44;
                NoteBlock(ctx, 41840380);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 41840380);

                // Pushes R3 and R14 as an 8-byte frame, lowest address first; the epilogue pops
                // the same two words, so both sizes must stay in step.
                uint _sp62 = ctx.R13;
                uint _sa63 = _sp62 - 8u;
                Memory.Write32(_sa63 + 0, ctx.R3);
                Memory.Write32(_sa63 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa63, 2);
                ctx.R13 = _sp62 - 8u;
                // Follows a literal pointer, then the word at offset 1360, then a halfword there;
                // the call below runs only when that halfword equals 9.
                ctx.R1 = Loads.Word(41840428u);
                ctx.R1 = Loads.Word((ctx.R1 + 1360u));
                ctx.R1 = (uint)Loads.Halfword(ctx.R1);
                uint _i63 = ctx.R1;
                uint _j63 = 9u;
                uint _k63 = _i63 - _j63;
                // All four flags are set as a subtract-compare leaves them, but only Z picks the
                // branch here.
                ctx.N = (int)(_k63) < 0;
                ctx.Z = _k63 == 0;
                ctx.C = _i63 >= _j63;
                ctx.V = (int)((_i63 ^ _j63) & (_i63 ^ _k63)) < 0;
                if(!ctx.Z) {
                    Scheduler.Cycles += 22;
                } else {
                    Scheduler.Cycles += 18;
                    // Passes the low 16 bits of the word at R0+4; the shift pair clears the upper
                    // half, e.g. 0x12345678 becomes 0x5678.
                    ctx.R0 = Loads.Word(ctx.R0 + 4u);
                    ctx.R0 <<= 16;
                    ctx.R0 >>= 16;
                    Scheduler.Cycles += 22;
                    // R14 is set to the return point so FUN_027E7E80 comes back here; if it
                    // unwinds and TryResumeAt refuses that point, this method returns at once
                    // without running its epilogue.
                    ctx.R14 = 41840420u;
                    PushActiveCall(41840420);
                    RecompiledFuncs.ARM7.Funcs.FUN_027E7E80(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(41840420)) return;
                }
            }
            // The loop runs the epilogue again when the popped address is this routine's own call
            // return point; any other value leaves through break or the indirect jump.
            while (true)
            {
            Scheduler.Cycles += 10;

            uint _sp65 = ctx.R13;
            uint _sa66 = _sp65;
            // Pops R3 and R14 from the entry frame and frees its 8 bytes.
            ctx.R3 = (uint)Memory.Read32(_sa66 + 0);
            ctx.R14 = (uint)Memory.Read32(_sa66 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa66, 2);
            ctx.R13 = _sp65 + 8u;
            uint tgt68 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt68, (tgt68 & 1u) != 0u);
            // A target equal to lr_uint is the normal return; bit 0 is ignored for this test.
            if ((tgt68 & 0xFFFFFFFEu) != lr_uint)
            {
                switch (tgt68 & 0xFFFFFFFEu)
                {
                    case 41840420:
                    {
                        continue;
                    }
                    default:
                    // Unsigned subtraction makes this one range test: masked targets from
                    // 0x027E6EFE up to 0x027E6F2B raise JumpError, while lower values wrap to
                    // large numbers and pass.
                    if ((tgt68 & 0xFFFFFFFEu) - 0x027E6EFEu < 46u) {
                        throw JumpError("FUN_027E6EFC", 41840424u, tgt68);
                    }
                    uint _ind68 = ctx.R14;
                    // Other targets run through IndirectJump, then TailJump gets the R14 value
                    // read before the jump together with lr_uint.
                    IndirectJump(ctx, tgt68);
                    TailJump(ctx, _ind68, lr_uint);
                    break;
                }
            }
            break;
            }
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, so execution continues in
            // the instruction set the return address selects.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Fills tables in the structure whose pointer is at offset 1360 of the literal word at
        /// 41840608, between a call to FUN_037FCE60 and one to FUN_037FCEB4 that both take R5+1820.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        [SkipLocalsInit]
        public static void FUN_027E6F30(RecompContext ctx)
        {
            NoteEntry(41840432);
            uint lr_uint = ctx.R14 & 0xFFFFFFFEu;
            // Each tag is a call return point or loop head; jumping to its label continues from
            // there with the registers ctx already holds.
            if (HasPendingResume) {
                if (TakePendingResume(41840456)) goto __resume_L0;
                if (TakePendingResume(41840476)) goto __resume_L1;
                if (TakePendingResume(41840540)) goto __resume_L2;
                if (TakePendingResume(41840600)) goto __resume_L3;
            }
            Scheduler.Cycles += 42;
            NoteBlock(ctx, 41840432);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 41840432);

            // Pushes R3, R4, R5 and R14 as a 16-byte frame; the epilogue pops exactly these four.
            uint _sp74 = ctx.R13;
            uint _sa75 = _sp74 - 16u;
            Memory.Write32(_sa75 + 0, ctx.R3);
            Memory.Write32(_sa75 + 4, ctx.R4);
            Memory.Write32(_sa75 + 8, ctx.R5);
            Memory.Write32(_sa75 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa75, 4);
            ctx.R13 = _sp74 - 16u;
            ctx.R0 = Loads.Word(41840608u);
            ctx.R5 = Loads.Word((ctx.R0 + 1360u));
            // 796 plus 1024 gives R5+1820, the argument of both bracketing calls.
            ctx.R0 = ctx.R5 + 796;
            ctx.R0 = ctx.R0 + 1024u;
            Scheduler.Cycles += 4;
            ctx.R14 = 41840456u;
            PushActiveCall(41840456);
            RecompiledFuncs.ARM7.Funcs.FUN_037FCE60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41840456)) return;
        __resume_L0:;
            Scheduler.Cycles += 20;
            // Calls FUN_037FE7CC with R0 = 0, R1 = R5+760 and R2 = 1024; R4 = 0 also starts the
            // chain index.
            ctx.R4 = 0;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5 + 760;
            ctx.R2 = 1024u;
            Scheduler.Cycles += 4;
            ctx.R14 = 41840476u;
            PushActiveCall(41840476);
            RecompiledFuncs.ARM7.Funcs.FUN_037FE7CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41840476)) return;
        __resume_L1:;
            Scheduler.Cycles += 46;
            NoteBlock(ctx, 41840476);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 41840476);
            // Each pass writes the 16-bit next index i+1 into the halfword at R5+760+32*i and
            // advances i; e.g. i = 0 stores 1 at R5+760 and i = 30 stores 31 at R5+1720.
            ctx.R0 = ctx.R4 + 1u;
            ctx.R0 <<= 16;
            ctx.R1 = ctx.R5 + ((uint)ctx.R4 << 5);
            ctx.R4 = ctx.R0 >> 16;
            ctx.R0 = ctx.R1 + 512u;
            Memory.Write16((ctx.R0 + 248), (ushort)ctx.R4);
            uint _l = ctx.R4;
            uint _m = 31u;
            // Only the unsigned carry test decides; the loop repeats while the new index is below
            // 31, so entries 0 to 30 are linked.
            ctx.C = _l >= _m;
            if(!ctx.C) {
                Scheduler.Cycles += 22;
                goto __resume_L1;
            }
            Scheduler.Cycles += 76;
            // Entry 31, at R5+1752, gets the low half of the literal word at 41840612 instead of a
            // next index.
            ctx.R2 = Loads.Word(41840612u);
            ctx.R0 = ctx.R5 + ((uint)ctx.R4 << 5);
            ctx.R0 = ctx.R0 + 512u;
            Memory.Write16((ctx.R0 + 248), (ushort)ctx.R2);
            // Stores 0 at R5+1784 and 31 at R5+1786; R3 = 0 then starts the second loop's counter.
            ctx.R0 = ctx.R5 + 1536;
            ctx.R3 = 0;
            Memory.Write16((ctx.R0 + 248), (ushort)ctx.R3);
            Memory.Write16((ctx.R0 + 250), (ushort)ctx.R4);
        __resume_L2:;
            Scheduler.Cycles += 104;
            NoteBlock(ctx, 41840540);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 41840540);
            // For i from 0 to 3, stores R2's low half at R5+1788+4i, R5+1790+4i, R5+1804+4i and
            // R5+1806+4i, so both 16-byte runs at 1788 and 1804 end up filled with that one value.
            ctx.R1 = ctx.R5 + ((uint)ctx.R3 << 2);
            ctx.R0 = ctx.R1 + 1792;
            Memory.Write16((ctx.R0 + 12), (ushort)ctx.R2);
            Memory.Write16((ctx.R0 + 14), (ushort)ctx.R2);
            ctx.R0 = ctx.R1 + 1536;
            // The shift pair keeps the counter to 16 bits before the compare with 4.
            ctx.R1 = ctx.R3 + 1u;
            Memory.Write16((ctx.R0 + 252), (ushort)ctx.R2);
            ctx.R1 <<= 16;
            ctx.R3 = ctx.R1 >> 16;
            Memory.Write16((ctx.R0 + 254), (ushort)ctx.R2);
            uint _n = ctx.R3;
            uint _o = 4u;
            uint _p = _n - _o;
            ctx.N = (int)(_p) < 0;
            ctx.Z = _p == 0;
            ctx.C = _n >= _o;
            ctx.V = (int)((_n ^ _o) & (_n ^ _p)) < 0;
            if(!ctx.C) {
                Scheduler.Cycles += 22;
                goto __resume_L2;
            }
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R5 + 796;
            ctx.R0 = ctx.R0 + 1024u;
            Scheduler.Cycles += 4;
            ctx.R14 = 41840600u;
            PushActiveCall(41840600);
            // Second call with R5+1820, the same argument as the first.
            RecompiledFuncs.ARM7.Funcs.FUN_037FCEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41840600)) return;
        __resume_L3:;
            Scheduler.Cycles += 10;

            // Pops R3, R4, R5 and R14 and frees the 16-byte frame.
            uint _sp93 = ctx.R13;
            uint _sa94 = _sp93;
            ctx.R3 = (uint)Memory.Read32(_sa94 + 0);
            ctx.R4 = (uint)Memory.Read32(_sa94 + 4);
            ctx.R5 = (uint)Memory.Read32(_sa94 + 8);
            ctx.R14 = (uint)Memory.Read32(_sa94 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa94, 4);
            ctx.R13 = _sp93 + 16u;
            uint tgt97 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt97, (tgt97 & 1u) != 0u);
            if ((tgt97 & 0xFFFFFFFEu) != lr_uint)
            {
                // A popped address equal to loop head 41840476 or 41840540 re-enters the matching
                // loop instead of leaving.
                switch (tgt97 & 0xFFFFFFFEu)
                {
                    case 41840476:
                    {
                        goto __resume_L1;
                    }
                    case 41840540:
                    {
                        goto __resume_L2;
                    }
                    default:
                    // Masked targets from 0x027E6F32 through 0x027E6FDF raise JumpError; others go
                    // through IndirectJump and TailJump.
                    if ((tgt97 & 0xFFFFFFFEu) - 0x027E6F32u < 174u) {
                        throw JumpError("FUN_027E6F30", 41840604u, tgt97);
                    }
                    uint _ind97 = ctx.R14;
                    IndirectJump(ctx, tgt97);
                    TailJump(ctx, _ind97, lr_uint);
                    break;
                }
            }
            // Sets the CPSR Thumb bit from bit 0 of the popped R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Checks fields of the structure reached through offset 1360 of the literal word at
        /// 41841824. It then tail-jumps to static_2_027E7494, to static_2_027E7460 with R7 = 1, or
        /// to FUN_027E7440 after setting the word at offset 1844 to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        [SkipLocalsInit]
        public static void FUN_027E6FE8(RecompContext ctx)
        {
            NoteEntry(41840616);
            uint lr_uint = ctx.R14 & 0xFFFFFFFEu;
            // Tags cover the label after the type checks, the two call return points and the
            // branch targets, so a resumed run skips every check before its label.
            if (HasPendingResume) {
                if (TakePendingResume(41840748)) goto __resume_L0;
                if (TakePendingResume(41840812)) goto __resume_L1;
                if (TakePendingResume(41840816)) goto __resume_L2;
                if (TakePendingResume(41840840)) goto __resume_L3;
                if (TakePendingResume(41840864)) goto __resume_L4;
                if (TakePendingResume(41840868)) goto __resume_L5;
            }
            Scheduler.Cycles += 52;
            NoteBlock(ctx, 41840616);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 41840616);

            // Saves R4 to R11 and R14 in a 36-byte frame, then reserves 604 more bytes for the
            // locals used at SP+12 to SP+88.
            uint _sp105 = ctx.R13;
            uint _sa106 = _sp105 - 36u;
            Memory.Write32(_sa106 + 0, ctx.R4);
            Memory.Write32(_sa106 + 4, ctx.R5);
            Memory.Write32(_sa106 + 8, ctx.R6);
            Memory.Write32(_sa106 + 12, ctx.R7);
            Memory.Write32(_sa106 + 16, ctx.R8);
            Memory.Write32(_sa106 + 20, ctx.R9);
            Memory.Write32(_sa106 + 24, ctx.R10);
            Memory.Write32(_sa106 + 28, ctx.R11);
            Memory.Write32(_sa106 + 32, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa106, 9);
            ctx.R13 = _sp105 - 36u;
            ctx.R13 = ctx.R13 - 604u;
            ctx.R0 = Loads.Word(41841824u);
            ctx.R9 = Loads.Word((ctx.R0 + 1360u));
            ctx.R1 = ctx.R9 + 256;
            // R1 = R9+256 is kept for the later read at R9+392; a zero halfword at R9+386 sends
            // control straight to static_2_027E7494.
            ctx.R0 = (uint)Loads.Halfword(ctx.R1 + 130);
            uint _i106 = ctx.R0;
            uint _j106 = 0u;
            uint _k106 = _i106 - _j106;
            ctx.N = (int)(_k106) < 0;
            ctx.Z = _k106 == 0;
            ctx.C = _i106 >= _j106;
            ctx.V = (int)((_i106 ^ _j106) & (_i106 ^ _k106)) < 0;
            if(!ctx.Z)goto branch107;
            Scheduler.Cycles += 22;
            // TailJump gets the R14 value from before the tail call and lr_uint.
            uint jt161 = ctx.R14;
            RecompiledFuncs.ARM7.Funcs.static_2_027E7494(ctx);
            TailJump(ctx, jt161, lr_uint);
            return;
        branch107:
            Scheduler.Cycles += 100;
            // Clears the halfword at SP+88, whose address is kept at SP+48, and the word at SP+16
            // that later records whether the type halfword was 9.
            ctx.R0 = 0;
            Memory.Write16((ctx.R13 + 88), (ushort)ctx.R0);
            ctx.R10 = (uint)Loads.Halfword(ctx.R9 + 56);
            ctx.R3 = (uint)Loads.Halfword(ctx.R9 + 128);
            Memory.Write32((ctx.R13 + 16), ctx.R0);
            // R2 is R10 rounded up to a multiple of 32, e.g. 40 becomes 64 and 64 stays 64; the
            // halfword at R9+128 is compared against it.
            ctx.R0 = ctx.R10 + 31u;
            ctx.R2 = ctx.R0 & 0xFFFFFFE0u;
            ctx.R0 = ctx.R13 + 88u;
            uint _l = ctx.R3;
            uint _m = ctx.R2;
            uint _n = _l - _m;
            ctx.N = (int)(_n) < 0;
            ctx.Z = _n == 0;
            ctx.C = _l >= _m;
            ctx.V = (int)((_l ^ _m) & (_l ^ _n)) < 0;
            ctx.R8 = Loads.Word(ctx.R9 + 124);
            Memory.Write32((ctx.R13 + 48), ctx.R0);
            // N != V after the subtract is the signed less-than test; a smaller value sets R7 = 1
            // and tail-jumps to static_2_027E7460.
            if ((ctx.N != ctx.V)) ctx.R7 = 1;
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += 22;
                uint jt108 = ctx.R14;
                RecompiledFuncs.ARM7.Funcs.static_2_027E7460(ctx);
                TailJump(ctx, jt108, lr_uint);
                return;
            }
            Scheduler.Cycles += 18;
            // A halfword at R9+392 of 16 or more fails the same way.
            ctx.R0 = (uint)Loads.Halfword(ctx.R1 + 136);
            uint _o = ctx.R0;
            uint _p = 16u;
            uint _q = _o - _p;
            ctx.N = (int)(_q) < 0;
            ctx.Z = _q == 0;
            ctx.C = _o >= _p;
            ctx.V = (int)((_o ^ _p) & (_o ^ _q)) < 0;
            if(ctx.C)ctx.R7 = 1;
            if(ctx.C) {
                Scheduler.Cycles += 22;
                uint jt109 = ctx.R14;
                RecompiledFuncs.ARM7.Funcs.static_2_027E7460(ctx);
                TailJump(ctx, jt109, lr_uint);
                return;
            }
            Scheduler.Cycles += 22;
            // The halfword at R9 must be 9 or 10: 9 stores 1 at SP+16, 10 leaves it 0, and any
            // other value fails with R7 = 1.
            ctx.R0 = (uint)Loads.Halfword(ctx.R9);
            uint _instr109 = (uint)((ctx.R0 - 0x9u) == 0 ? 0u : 1u);
            ctx.Z = _instr109 == 0;
            if(ctx.Z)ctx.R0 = 1;
            if(ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write32((ctx.R13 + 16), ctx.R0);
            }
            if(ctx.Z) {
                Scheduler.Cycles += 22;
            } else {
                Scheduler.Cycles += 12;
                uint _ad = ctx.R0;
                uint _ae = 10u;
                uint _af = _ad - _ae;
                ctx.N = (int)(_af) < 0;
                ctx.Z = _af == 0;
                ctx.C = _ad >= _ae;
                ctx.V = (int)((_ad ^ _ae) & (_ad ^ _af)) < 0;
                if(!ctx.Z)ctx.R7 = 1;
                if(!ctx.Z) {
                    Scheduler.Cycles += 22;
                    uint jt110 = ctx.R14;
                    RecompiledFuncs.ARM7.Funcs.static_2_027E7460(ctx);
                    TailJump(ctx, jt110, lr_uint);
                    return;
                }
            }
        __resume_L0:;
            Scheduler.Cycles += 40;
            ctx.R0 = Loads.Word((ctx.R13 + 48));
            // Writes 0 to the halfword at SP+88 again through the saved pointer, and fails with R7
            // = 1 if R10 is negative as a signed value.
            ctx.R6 = 0;
            uint _r = ctx.R10;
            uint _s = 0u;
            uint _t = _r - _s;
            ctx.N = (int)(_t) < 0;
            ctx.Z = _t == 0;
            ctx.C = _r >= _s;
            ctx.V = (int)((_r ^ _s) & (_r ^ _t)) < 0;
            Memory.Write16((ctx.R0 + 0), (ushort)ctx.R6);
            if ((ctx.N != ctx.V)) ctx.R7 = 1;
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += 22;
                uint jt113 = ctx.R14;
                RecompiledFuncs.ARM7.Funcs.static_2_027E7460(ctx);
                TailJump(ctx, jt113, lr_uint);
                return;
            }
            Scheduler.Cycles += 36;
            // SP+20 ends as 1 only when the type was 9 and the halfword at R9+1990 is 0; type 10
            // or a nonzero halfword store R6, which is 0.
            ctx.R0 = 1u;
            Memory.Write32((ctx.R13 + 20), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 16));
            uint _u = ctx.R0;
            uint _v = 0u;
            uint _w = _u - _v;
            ctx.N = (int)(_w) < 0;
            ctx.Z = _w == 0;
            ctx.C = _u >= _v;
            ctx.V = (int)((_u ^ _v) & (_u ^ _w)) < 0;
            if(ctx.Z) {
                Scheduler.Cycles += 22;
                goto __resume_L1;
            }
            Scheduler.Cycles += 22;
            ctx.R0 = ctx.R9 + 1792;
            ctx.R0 = (uint)Loads.Halfword(ctx.R0 + 198);
            uint _x = ctx.R0;
            uint _y = 0u;
            uint _z = _x - _y;
            ctx.N = (int)(_z) < 0;
            ctx.Z = _z == 0;
            ctx.C = _x >= _y;
            ctx.V = (int)((_x ^ _y) & (_x ^ _z)) < 0;
            if(!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write32((ctx.R13 + 20), ctx.R6);
            }
            Scheduler.Cycles += 22;
            goto __resume_L2;
        __resume_L1:;
            Scheduler.Cycles += 18;
            Memory.Write32((ctx.R13 + 20), ctx.R6);
        __resume_L2:;
            Scheduler.Cycles += 38;
            // Passes R9+1820 to FUN_037FCE60; R7 = 1 is the value later stored at R9+1844 and also
            // the flag carried to static_2_027E7460 if that word is already 1.
            ctx.R0 = ctx.R9 + 796;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 1024u;
            // SP+12 = 0 is read back into R11 before FUN_027E7440.
            Memory.Write32((ctx.R13 + 12), ctx.R1);
            ctx.R7 = 1;
            Scheduler.Cycles += 4;
            ctx.R14 = 41840840u;
            PushActiveCall(41840840);
            RecompiledFuncs.ARM7.Funcs.FUN_037FCE60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41840840)) return;
        __resume_L3:;
            Scheduler.Cycles += 14;
            // If the word at R9+1844 already equals 1, FUN_037FCEB4 is called with the same
            // R9+1820 and control tail-jumps to static_2_027E7460; otherwise the word is set to 1
            // and the run continues.
            ctx.R0 = Loads.Word((ctx.R9 + 1844));
            uint _aa = ctx.R0;
            uint _ab = 1u;
            uint _ac = _aa - _ab;
            ctx.N = (int)(_ac) < 0;
            ctx.Z = _ac == 0;
            ctx.C = _aa >= _ab;
            ctx.V = (int)((_aa ^ _ab) & (_aa ^ _ac)) < 0;
            if(!ctx.Z) {
                Scheduler.Cycles += 22;
                goto __resume_L5;
            }
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R9 + 796;
            ctx.R0 = ctx.R0 + 1024u;
            Scheduler.Cycles += 4;
            ctx.R14 = 41840864u;
            PushActiveCall(41840864);
            RecompiledFuncs.ARM7.Funcs.FUN_037FCEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41840864)) return;
        __resume_L4:;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            uint jt122 = ctx.R14;
            RecompiledFuncs.ARM7.Funcs.static_2_027E7460(ctx);
            TailJump(ctx, jt122, lr_uint);
            return;
        __resume_L5:;
            Scheduler.Cycles += 50;
            // Leaves R11 = 0 and SP+24 = R9+760 for FUN_027E7440; offsets 760 and 1820 are the
            // ones FUN_027E6F30 sets up against its own base.
            ctx.R0 = ctx.R9 + 760;
            ctx.R11 = Loads.Word((ctx.R13 + 12));
            Memory.Write32((ctx.R9 + 1844), ctx.R7);
            Memory.Write32((ctx.R13 + 24), ctx.R0);
            Scheduler.Cycles += 22;
            uint jt123 = ctx.R14;
            RecompiledFuncs.ARM7.Funcs.FUN_027E7440(ctx);
            TailJump(ctx, jt123, lr_uint);
            return;
        }
        

        /// <summary>
        /// Uses R9, R11 and R13 as they are on entry, with no frame or resume labels of its own, to
        /// fill stack slots from SP+28 to SP+84, then tail-jumps to FUN_027E7428.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        [SkipLocalsInit]
        public static void static_2_027E70F8(RecompContext ctx)
        {
            NoteEntry(41840888);
            uint lr_uint = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 314;
            NoteBlock(ctx, 41840888);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 41840888);

            // R5 is the halfword at R9+1804+4*R11, and SP+28 and SP+32 get R9+1804+4*R11 and
            // R9+1788+4*R11; with R11 = 2 these are R9+1812 and R9+1796, inside the runs
            // FUN_027E6F30 fills for indices 0 to 3.
            ctx.R0 = ctx.R9 + 780;
            ctx.R1 = ctx.R11 << 2;
            ctx.R0 = ctx.R0 + 1024u;
            ctx.R5 = (uint)Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R0 + (ctx.R11 << 2);
            Memory.Write32((ctx.R13 + 28), ctx.R0);
            ctx.R0 = ctx.R9 + 764;
            ctx.R0 = ctx.R0 + 1024u;
            ctx.R0 = ctx.R0 + (ctx.R11 << 2);
            Memory.Write32((ctx.R13 + 32), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 28));
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            // The literal word at 41841828 goes to SP+40, +52, +56, +68, +76, +80 and +84, and
            // that value minus 32768 goes to SP+64.
            ctx.R0 = Loads.Word(41841828u);
            Memory.Write32((ctx.R13 + 40), ctx.R0);
            Memory.Write32((ctx.R13 + 52), ctx.R0);
            Memory.Write32((ctx.R13 + 56), ctx.R0);
            // SP+60 gets R9+256 and SP+72 gets R9+1792.
            ctx.R0 = ctx.R9 + 256;
            Memory.Write32((ctx.R13 + 60), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 40));
            ctx.R0 = ctx.R0 - 32768u;
            Memory.Write32((ctx.R13 + 64), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 40));
            Memory.Write32((ctx.R13 + 68), ctx.R0);
            ctx.R0 = ctx.R9 + 1792;
            Memory.Write32((ctx.R13 + 72), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 40));
            Memory.Write32((ctx.R13 + 76), ctx.R0);
            Memory.Write32((ctx.R13 + 80), ctx.R0);
            Memory.Write32((ctx.R13 + 84), ctx.R0);
            Scheduler.Cycles += 22;
            // Tail-jumps to FUN_027E7428, giving TailJump the R14 value from before the call and
            // lr_uint.
            uint jt219 = ctx.R14;
            RecompiledFuncs.ARM7.Funcs.FUN_027E7428(ctx);
            TailJump(ctx, jt219, lr_uint);
            return;
        }

    }
}
