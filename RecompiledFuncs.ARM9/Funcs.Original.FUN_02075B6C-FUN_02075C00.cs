/*
 * Four ARM9 Thumb routines run against RecompContext registers and emulated memory. They charge
 * fetch and jump cycles to Scheduler.Cycles and handle due events at block starts. FUN_02075B6C
 * asks an object's first table function for a count. It then tests indices from zero against a key
 * in R1 through the table function at offset 8, and on a match reports a byte from offset 12 and
 * the index through optional pointers. FUN_02075BB8 and FUN_02075C00 read a word from a global
 * table indexed by R0. FUN_02075BC4 takes an object from the table at 0x2105E08 and calls its
 * table functions at offsets 0, 8 and 12, writing results through optional pointers.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02075B6C(RecompContext ctx)
        {
            NoteEntry(0x2075B6C);
            // Bit 0 is cleared here and in each later comparison, so a Thumb-marked popped address
            // still matches the caller's address.
            uint __return_address = ctx.R14 & 0xfffffffe;
            // On a resumed entry, control jumps straight to the label of the pending address. Each
            // listed address follows a call or is a branch target inside this routine.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2075B7E)) goto label_2075B7E;
                if (TakePendingResume(0x2075B82)) goto label_2075B82;
                if (TakePendingResume(0x2075B8C)) goto label_2075B8C;
                if (TakePendingResume(0x2075BA0)) goto label_2075BA0;
                if (TakePendingResume(0x2075BA2)) goto label_2075BA2;
                if (TakePendingResume(0x2075BA8)) goto label_2075BA8;
                if (TakePendingResume(0x2075BAC)) goto label_2075BAC;
                if (TakePendingResume(0x2075BAE)) goto label_2075BAE;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075B60, 9, true);
            NoteBlock(ctx, 0x2075B6C);
            // Pending scheduler events run once the cycle count reaches NextEvent, before any
            // register of this block is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2075B6C);
            uint _local_sp = ctx.R13;
            // Pushes R1–R7 and R14 as eight words, lowest register at the lowest address, then
            // subtracts the sequential-access saving for the eight stores.
            uint _local_sp2 = _local_sp - 32;
            Write32(_local_sp2, ctx.R1);
            Write32(_local_sp2 + 4, ctx.R2);
            Write32(_local_sp2 + 8, ctx.R3);
            Write32(_local_sp2 + 12, ctx.R4);
            Write32(_local_sp2 + 16, ctx.R5);
            Write32(_local_sp2 + 20, ctx.R6);
            Write32(_local_sp2 + 24, ctx.R7);
            Write32(_local_sp2 + 28, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_local_sp2, 8, true);
            ctx.R13 = _local_sp - 32;
            // The slot at [sp] doubles as a local holding the search key from R1, and [sp+4] later
            // holds the count. So the final pops load the key into R1 and the count into R2, not
            // the caller's R2.
            Write32(ctx.R13, ctx.R1);
            // R7 keeps the object pointer across calls. R1 ends as the first function of the table
            // whose address is the object's first word.
            ctx.R1 = Word(ctx.R0);
            ctx.R7 = ctx.R0;
            ctx.R1 = Word(ctx.R1);
            // R5 is the optional byte out-pointer, R6 the optional index out-pointer, and R4 the
            // loop index starting at zero.
            ctx.R5 = ctx.R2;
            uint _p1 = ctx.R3;
            uint _p2 = 0x0u;
            // Flags follow the register moves as Thumb would set them. Every later branch
            // recomputes the flag it tests first.
            uint _r = _p1 + _p2;
            ctx.C = _r < _p1;
            ctx.V = (int)((_p1 ^ _r) & (_p2 ^ _r)) < 0;
            ctx.R6 = _r;
            uint _r3 = 0x0u;
            ctx.N = (int)_r3 < 0;
            ctx.Z = _r3 == 0;
            ctx.R4 = _r3;
            uint _t = ctx.R1;
            // 0x2075B7F is the return address 0x2075B7E with bit 0 set for Thumb, and 0x2075B7E is
            // one of the resume labels.
            ctx.R14 = 0x2075B7F;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t, (_t & 0x1) != 0);
            ctx.R14 = 0x2075B7F;
            // The callee gets the object in R0 and leaves the element count in R0.
            LookupFunc(_t)(ctx);
            // While unwinding, execution continues here only if TryResumeAt accepts this address;
            // otherwise the routine is left at once.
            if (IsUnwinding && !TryResumeAt(0x2075B7E)) return;
label_2075B7E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075B60, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075B80, 1, true);
            // The count is kept at [sp+4] because each later call overwrites R0. Control then goes
            // to the loop test, so a count of zero or less returns 0 without any offset-8 call.
            Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2075BAE, true);
            goto label_2075BAE;
label_2075B82:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075B80, 5, true);
            NoteBlock(ctx, 0x2075B82);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2075B82);
            // Each iteration calls the table function at offset 8 with R0 = object and R1 =
            // current index.
            ctx.R0 = ctx.R7;
            ctx.R2 = Word(ctx.R0);
            uint _p_10 = ctx.R4;
            uint _p2_10 = 0x0u;
            uint _r_10 = _p_10 + _p2_10;
            ctx.N = (int)(_r_10) < 0;
            ctx.Z = _r_10 == 0;
            ctx.C = _r_10 < _p_10;
            ctx.V = (int)((_p_10 ^ _r_10) & (_p2_10 ^ _r_10)) < 0;
            ctx.R1 = _r_10;
            ctx.R2 = Word(ctx.R2 + 8);
            uint _t_40 = ctx.R2;
            ctx.R14 = 0x2075B8D;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_40, (_t_40 & 0x1) != 0);
            ctx.R14 = 0x2075B8D;
            LookupFunc(_t_40)(ctx);
            if (IsUnwinding && !TryResumeAt(0x2075B8C)) return;
label_2075B8C:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075B80, 3, true);
            // The returned entry is compared with the key saved at [sp]. A mismatch goes to
            // label_2075BAC to advance the index.
            ctx.R1 = Word(ctx.R13);
            uint _w = ctx.R1 - ctx.R0;
            ctx.Z = _w == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2075BAC, true);
                goto label_2075BAC;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075B80, 2, true);
            // On a match, a zero R5 skips the offset-12 call entirely, so the byte out-pointer is
            // optional.
            uint _v_1 = ctx.R5;
            ctx.Z = _v_1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2075BA2, true);
                goto label_2075BA2;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075B80, 5, true);
            ctx.R0 = ctx.R7;
            ctx.R2 = Word(ctx.R0);
            uint _p_18 = ctx.R4;
            uint _p2_18 = 0x0u;
            uint _r_18 = _p_18 + _p2_18;
            ctx.N = (int)(_r_18) < 0;
            ctx.Z = _r_18 == 0;
            ctx.C = _r_18 < _p_18;
            ctx.V = (int)((_p_18 ^ _r_18) & (_p2_18 ^ _r_18)) < 0;
            ctx.R1 = _r_18;
            // The offset-12 function receives the same object and the matching index in R1.
            ctx.R2 = Word(ctx.R2 + 12);
            uint _t_98 = ctx.R2;
            ctx.R14 = 0x2075BA1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_98, (_t_98 & 0x1) != 0);
            ctx.R14 = 0x2075BA1;
            LookupFunc(_t_98)(ctx);
            if (IsUnwinding && !TryResumeAt(0x2075BA0)) return;
label_2075BA0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BA0, 1, true);
            // Only the low byte of the offset-12 result is stored at the address in R5.
            Write8(ctx.R5, (byte)ctx.R0);
label_2075BA2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BA0, 2, true);
            // Likewise a zero R6 skips storing the matching index.
            uint _p_20 = ctx.R6;
            uint _p2_20 = 0x0u;
            uint _r_20 = _p_20 - _p2_20;
            ctx.Z = _r_20 == 0;
            ctx.C = _p_20 >= _p2_20;
            ctx.V = (int)((_p_20 ^ _p2_20) & (_p_20 ^ _r_20)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2075BA8, true);
                goto label_2075BA8;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BA0, 1, true);
            Write32(ctx.R6, ctx.R4);
label_2075BA8:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BA0, 2, true);
            // A match returns 1 in R0. Returning also ends the search at the first matching index.
            uint _r_31 = 0x1u;
            ctx.N = (int)_r_31 < 0;
            ctx.Z = _r_31 == 0;
            ctx.R0 = _r_31;
            uint _p_22 = ctx.R13;
            uint _addr_2 = _p_22;
            ctx.R1 = Read32(_addr_2);
            ctx.R2 = Read32(_addr_2 + 4);
            ctx.R3 = Read32(_addr_2 + 8);
            ctx.R4 = Read32(_addr_2 + 12);
            ctx.R5 = Read32(_addr_2 + 16);
            ctx.R6 = Read32(_addr_2 + 20);
            ctx.R7 = Read32(_addr_2 + 24);
            uint _t_114 = Read32(_addr_2 + 28);
            // The pop mirrors the push: eight words are read from [sp], the last becomes the
            // branch target, and sp rises by 32.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_2, 8, false);
            ctx.R13 = _p_22 + 32;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_114, (_t_114 & 0x1) != 0);
            // Reaching the caller's address ends the routine. The T bit of CPSR is taken from bit 0
            // of the return address.
            if ((_t_114 & ~(uint)1) == __return_address) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_t_114 & 0x1u) << 5), 0xff); return;}
            // A popped address other than the caller's is sent to a label of this routine when it
            // names one. Any other address inside [0x2075B6E, 0x2075BB8) raises JumpError, and
            // addresses outside go to IndirectJump and then TailJump.
            switch (_t_114 & ~(uint)1)
            {
                case 0x2075B7E: goto label_2075B7E;
                case 0x2075B82: goto label_2075B82;
                case 0x2075B8C: goto label_2075B8C;
                case 0x2075BA0: goto label_2075BA0;
                case 0x2075BA2: goto label_2075BA2;
                case 0x2075BA8: goto label_2075BA8;
                case 0x2075BAC: goto label_2075BAC;
                case 0x2075BAE: goto label_2075BAE;
                default:
                    // 0x2075B6E + 0x4A = 0x2075BB8. For example, 0x2075B70 gives 2, below 0x4A,
                    // and throws, while 0x2075B6A wraps to 0xFFFFFFFC and is handled as outside.
                    if ((_t_114 & ~(uint)1) - 0x2075B6E < 0x4A) throw JumpError("FUN_02075B6C", 0x2075BAA, _t_114);
                    uint _rp_1 = ctx.R14;
                    IndirectJump(ctx, _t_114);
                    TailJump(ctx, _rp_1, __return_address);
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_t_114 & 0x1u) << 5), 0xff);
                    return;
            }
label_2075BAC:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BA0, 1, true);
            // A mismatch steps to the next index and falls into the loop test.
            ctx.R4 = ctx.R4 + 1;
label_2075BAE:
            uint _t_285;
            do
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BA0, 3, true);
                ctx.R0 = Word(ctx.R13 + 4);
                uint _v_192 = ctx.R4;
                uint _r_256 = ctx.R0;
                uint _w_192 = _v_192 - _r_256;
                ctx.N = (int)(_w_192) < 0;
                ctx.C = _v_192 >= _r_256;
                ctx.V = (int)((_v_192 ^ _r_256) & (_v_192 ^ _w_192)) < 0;
                // N != V is a signed less-than, so the loop runs while index < count. A count of
                // 0xFFFFFFFF reads as -1 and runs no iteration.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2075B82, true);
                    goto label_2075B82;
                }
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BA0, 2, true);
                // Falling out of the loop without a match returns 0 through the same eight-word
                // pop.
                uint _r_274 = 0x0u;
                ctx.N = (int)_r_274 < 0;
                ctx.Z = _r_274 == 0;
                ctx.R0 = _r_274;
                uint _p_279 = ctx.R13;
                uint _addr_3 = _p_279;
                ctx.R1 = Read32(_addr_3);
                ctx.R2 = Read32(_addr_3 + 4);
                ctx.R3 = Read32(_addr_3 + 8);
                ctx.R4 = Read32(_addr_3 + 12);
                ctx.R5 = Read32(_addr_3 + 16);
                ctx.R6 = Read32(_addr_3 + 20);
                ctx.R7 = Read32(_addr_3 + 24);
                _t_285 = Read32(_addr_3 + 28);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_3, 8, false);
                ctx.R13 = _p_279 + 32;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_285, (_t_285 & 0x1) != 0);
                // The loop exists only so the switch can re-enter labels; breaking here is the
                // normal return to the caller.
                if ((_t_285 & ~(uint)1) == __return_address) break;
                switch (_t_285 & ~(uint)1)
                {
                    case 0x2075B7E: goto label_2075B7E;
                    case 0x2075B82: goto label_2075B82;
                    case 0x2075B8C: goto label_2075B8C;
                    case 0x2075BA0: goto label_2075BA0;
                    case 0x2075BA2: goto label_2075BA2;
                    case 0x2075BA8: goto label_2075BA8;
                    case 0x2075BAC: goto label_2075BAC;
                    case 0x2075BAE: goto label_2075BAE;
                    default:
                        if ((_t_285 & ~(uint)1) - 0x2075B6E < 0x4A) throw JumpError("FUN_02075B6C", 0x2075BB6, _t_285);
                        uint _rp_163 = ctx.R14;
                        IndirectJump(ctx, _t_285);
                        TailJump(ctx, _rp_163, __return_address);
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_t_285 & 0x1u) << 5), 0xff);
                        return;
                }
            }
            while (true);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_t_285 & 0x1u) << 5), 0xff);
            return;
        }
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02075BB8(RecompContext ctx)
        {
            // Returns in R0 the word at 0x20EF828 + 4 * R0 and leaves that byte offset in R1. No
            // stack frame is built.
            NoteEntry(0x2075BB8);
            uint __return_address = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BA0, 4, true);
            NoteBlock(ctx, 0x2075BB8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2075BB8);
            // The shift scales the index to a word offset, and C takes bit 30 of R0, the last bit
            // shifted out. For example, R0 = 3 gives R1 = 12 and a load from 0x20EF834.
            uint _r_3 = ctx.R0 << 2;
            ctx.N = (int)(_r_3) < 0;
            ctx.Z = _r_3 == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R1 = _r_3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2075BC0);
            ctx.R0 = 0x20ef828;
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            // Return goes through R14. The caller's address matches at once, and only a changed
            // link value reaches the switch, where addresses in [0x2075BBA, 0x2075BC4) raise
            // JumpError.
            uint _t_3 = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_3, (_t_3 & 0x1) != 0);
            if ((_t_3 & ~(uint)1) == __return_address) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xff); return;}
            switch (_t_3 & ~(uint)1)
            {
                default:
                    if ((_t_3 & ~(uint)1) - 0x2075BBA < 0xa) throw JumpError("FUN_02075BB8", 0x2075BBE, _t_3);
                    uint _rp = ctx.R14;
                    IndirectJump(ctx, _t_3);
                    TailJump(ctx, _rp, __return_address);
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xff);
            return;
        }
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02075BC4(RecompContext ctx)
        {
            // Pushes R3–R7 and R14 as six words (24 bytes). All of R3–R7 are reloaded from their
            // own slots on return.
            NoteEntry(0x2075BC4);
            uint __return_address = ctx.R14 & 0xfffffffe;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2075BDA)) goto label_2075BDA;
                if (TakePendingResume(0x2075BE8)) goto label_2075BE8;
                if (TakePendingResume(0x2075BEA)) goto label_2075BEA;
                if (TakePendingResume(0x2075BF8)) goto label_2075BF8;
                if (TakePendingResume(0x2075BFA)) goto label_2075BFA;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BC0, 11, true);
            NoteBlock(ctx, 0x2075BC4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2075BC4);
            uint _local_sp = ctx.R13;
            uint _local_sp2 = _local_sp - 24;
            Write32(_local_sp2, ctx.R3);
            Write32(_local_sp2 + 4, ctx.R4);
            Write32(_local_sp2 + 8, ctx.R5);
            Write32(_local_sp2 + 12, ctx.R6);
            Write32(_local_sp2 + 16, ctx.R7);
            Write32(_local_sp2 + 20, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_local_sp2, 6, true);
            ctx.R13 = _local_sp - 24;
            // R6 keeps the argument passed to the offset-8 and offset-12 calls, R5 the optional
            // word out-pointer and R4 the optional byte out-pointer.
            ctx.R6 = ctx.R1;
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2075BFC);
            ctx.R0 = 0x2105e08;
            ctx.R5 = ctx.R2;
            // R7 is the object read from the word table at 0x2105E08, indexed by the incoming R0;
            // for example, R0 = 2 reads 0x2105E10.
            ctx.R7 = Word(ctx.R0 + ctx.R1);
            ctx.R4 = ctx.R3;
            uint _p1 = ctx.R7;
            uint _p2 = 0x0u;
            uint _r_293 = _p1 + _p2;
            ctx.N = (int)(_r_293) < 0;
            ctx.Z = _r_293 == 0;
            ctx.C = _r_293 < _p1;
            ctx.V = (int)((_p1 ^ _r_293) & (_p2 ^ _r_293)) < 0;
            ctx.R0 = _r_293;
            // The object's first table function is called with R0 = object. Its result is not
            // stored, but it stays in R0 as the return value when both out-pointers are zero.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            uint _t_3 = ctx.R1;
            ctx.R14 = 0x2075BDB;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_3, (_t_3 & 0x1) != 0);
            ctx.R14 = 0x2075BDB;
            LookupFunc(_t_3)(ctx);
            if (IsUnwinding && !TryResumeAt(0x2075BDA)) return;
label_2075BDA:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BC0, 2, true);
            // A zero R5 skips the offset-8 call.
            uint _v_33 = ctx.R5;
            ctx.Z = _v_33 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2075BEA, true);
                goto label_2075BEA;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BC0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BE0, 4, true);
            ctx.R0 = ctx.R7;
            ctx.R2 = Word(ctx.R0);
            uint _p_1_137 = ctx.R6;
            uint _p2_1_137 = 0x0u;
            uint _r_1_137 = _p_1_137 + _p2_1_137;
            ctx.N = (int)(_r_1_137) < 0;
            ctx.Z = _r_1_137 == 0;
            ctx.C = _r_1_137 < _p_1_137;
            ctx.V = (int)((_p_1_137 ^ _r_1_137) & (_p2_1_137 ^ _r_1_137)) < 0;
            ctx.R1 = _r_1_137;
            ctx.R2 = Word(ctx.R2 + 8);
            uint _t_135 = ctx.R2;
            ctx.R14 = 0x2075BE9;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_135, (_t_135 & 0x1) != 0);
            ctx.R14 = 0x2075BE9;
            LookupFunc(_t_135)(ctx);
            if (IsUnwinding && !TryResumeAt(0x2075BE8)) return;
label_2075BE8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BE0, 1, true);
            // The offset-8 result is stored as a full word at the address in R5.
            Write32(ctx.R5, ctx.R0);
label_2075BEA:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BE0, 2, true);
            // A zero R4 skips the offset-12 call, leaving R0 as the result of the last call made.
            uint _p_1_157 = ctx.R4;
            uint _p2_1_157 = 0x0u;
            uint _r_1_157 = _p_1_157 - _p2_1_157;
            ctx.N = (int)(_r_1_157) < 0;
            ctx.Z = _r_1_157 == 0;
            ctx.C = _p_1_157 >= _p2_1_157;
            ctx.V = (int)((_p_1_157 ^ _p2_1_157) & (_p_1_157 ^ _r_1_157)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2075BFA, true);
                goto label_2075BFA;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BE0, 5, true);
            ctx.R0 = ctx.R7;
            ctx.R2 = Word(ctx.R0);
            uint _p_1_167 = ctx.R6;
            uint _p2_1_167 = 0x0u;
            uint _r_1_167 = _p_1_167 + _p2_1_167;
            ctx.N = (int)(_r_1_167) < 0;
            ctx.Z = _r_1_167 == 0;
            ctx.C = _r_1_167 < _p_1_167;
            ctx.V = (int)((_p_1_167 ^ _r_1_167) & (_p2_1_167 ^ _r_1_167)) < 0;
            ctx.R1 = _r_1_167;
            ctx.R2 = Word(ctx.R2 + 12);
            uint _t_171 = ctx.R2;
            ctx.R14 = 0x2075BF9;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_171, (_t_171 & 0x1) != 0);
            ctx.R14 = 0x2075BF9;
            LookupFunc(_t_171)(ctx);
            if (IsUnwinding && !TryResumeAt(0x2075BF8)) return;
label_2075BF8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BE0, 1, true);
            // Only the low byte of the offset-12 result is stored at R4, while R0 keeps the full
            // value as the return value.
            Write8(ctx.R4, (byte)ctx.R0);
label_2075BFA:
            uint _t_3_209;
            do
            {
                // This single exit pops R3–R7 and the return address from the six-word frame and
                // raises sp by 24.
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075BE0, 1, true);
                uint _p_3_197 = ctx.R13;
                uint _addr_3 = _p_3_197;
                ctx.R3 = Read32(_addr_3);
                ctx.R4 = Read32(_addr_3 + 4);
                ctx.R5 = Read32(_addr_3 + 8);
                ctx.R6 = Read32(_addr_3 + 12);
                ctx.R7 = Read32(_addr_3 + 16);
                _t_3_209 = Read32(_addr_3 + 20);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_3, 6, false);
                ctx.R13 = _p_3_197 + 24;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_3_209, (_t_3_209 & 0x1) != 0);
                if ((_t_3_209 & ~(uint)1) == __return_address) break;
                switch (_t_3_209 & ~(uint)1)
                {
                    case 0x2075BDA: goto label_2075BDA;
                    case 0x2075BE8: goto label_2075BE8;
                    case 0x2075BEA: goto label_2075BEA;
                    case 0x2075BF8: goto label_2075BF8;
                    case 0x2075BFA: goto label_2075BFA;
                    default:
                        // This routine's range is [0x2075BC6, 0x2075C00), since 0x2075BC6 + 0x3A =
                        // 0x2075C00.
                        if ((_t_3_209 & ~(uint)1) - 0x2075BC6 < 0x3A) throw JumpError("FUN_02075BC4", 0x2075BFA, _t_3_209);
                        uint _rp_3_214 = ctx.R14;
                        IndirectJump(ctx, _t_3_209);
                        TailJump(ctx, _rp_3_214, __return_address);
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_t_3_209 & 0x1u) << 5), 0xff);
                        return;
                }
            }
            while (true);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_t_3_209 & 0x1u) << 5), 0xff);
            return;
        }
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02075C00(RecompContext ctx)
        {
            // Loads R0 with the object from the table at 0x2105E08 indexed by R0, the same lookup
            // FUN_02075BC4 makes. It then branches to 0x20758B8, in Thumb state because bit 0 of
            // 0x20758B9 is set, without changing R14.
            NoteEntry(0x2075C00);
            uint __return_address = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2075C00, 5, true);
            NoteBlock(ctx, 0x2075C00);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2075C00);
            uint _r_3 = ctx.R0 << 2;
            ctx.N = (int)(_r_3) < 0;
            ctx.Z = _r_3 == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R1 = _r_3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2075C0C);
            ctx.R0 = 0x2105e08;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2075C10);
            ctx.R3 = 0x20758B9;
            // R1 keeps the byte offset (4 * index) and R2 is untouched, so the branch target
            // receives both along with the object.
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            uint _t_3 = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t_3, (_t_3 & 0x1) != 0);
            // The early return fires only if the caller's address equals the branch target.
            // Otherwise 0x20758B8 - 0x2075C02 wraps far past 0x12, and control takes the
            // IndirectJump path with the caller's R14 still in place.
            if ((_t_3 & ~(uint)1) == __return_address) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xff); return;}
            switch (_t_3 & ~(uint)1)
            {
                default:
                    if ((_t_3 & ~(uint)1) - 0x2075C02 < 0x12) throw JumpError("FUN_02075C00", 0x2075C08, _t_3);
                    uint _rp = ctx.R14;
                    IndirectJump(ctx, _t_3);
                    TailJump(ctx, _rp, __return_address);
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xff);
            return;
        }
    }
}
