/*
 * Steps a four-slot ring held in the block whose base arrives in R0. A call to FUN_0200ACE8 and
 * three zero checks run first, then the state halfword and the FUN_0200AFF4 result choose between
 * two paths. When FUN_0200AFF4 returns 0, a block in state 4 is submitted to FUN_0200BA68 from
 * slot (h808 - 1) & 3, then a waiting slot at index +0x80C is passed to FUN_01FF97B4, and
 * FUN_0200C260 and FUN_0200C1D0 follow. When it returns nonzero, state 4 submits slot +0x80A at
 * once, while state 1 first takes a waiting slot whose bit 0 is already set and then submits.
 * Values carried between steps live in R4-R7 and a 32-byte stack area; early exits set R0
 * directly, and the rest return the word at sp+0x14 from l_0200BFBE.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Works on a state block whose base arrives in R0 and is kept in R5. R1 and R2 are two
            /// more arguments. The block holds four 512-byte slots at +0x000..+0x7FF, a four-entry
            /// halfword table at +0x800, ring indices at +0x808, +0x80A and +0x80C (every index
            /// written here is masked with 3), and a state halfword at +0x81C. Status returned in
            /// R0: a nonzero FUN_0200ACE8 result unchanged; 6 if any argument is 0; 1 if the state
            /// is 5; 3 if the state is neither 1 nor 4. Otherwise it returns 5, or 0 once an entry
            /// is taken, or 1 with the state set to 5 when FUN_0200BA68 reports an unexpected
            /// result.
            /// </summary>
            public static void FUN_0200BD98(RecompContext ctx)
            {
                // NoteEntry runs before the resume check, so a resumed pass is recorded as an
                // entry too. _return_addr is taken from R14 as it stands at this entry, whether
                // that entry is a first call or a resume.
                Recomp.NoteEntry(0x0200BD98u);
                // Bit 0 is cleared so this compares equal to a popped return address whatever its
                // mode bit.
                uint _return_addr = ctx.R14 & 0xFFFFFFFEu;

                // Each address here must also be a label below. A new call site needs its own
                // PushActiveCall/TryResumeAt pair, a label and an entry in this list, or a resume
                // at it is not found.
                if (Recomp.HasPendingResume)
                {
                    // The tests run in address order and the first one that returns true picks the
                    // label. None of these jumps runs the prologue, the 32-byte SP drop or the
                    // argument saves, so the code after each label depends on R5 and on the frame
                    // that already sits below SP.
                    if (Recomp.TakePendingResume(0x0200BDACu)) goto l_0200BDAC;
                    if (Recomp.TakePendingResume(0x0200BDB2u)) goto l_0200BDB2;
                    if (Recomp.TakePendingResume(0x0200BDBCu)) goto l_0200BDBC;
                    if (Recomp.TakePendingResume(0x0200BDC8u)) goto l_0200BDC8;
                    if (Recomp.TakePendingResume(0x0200BDD4u)) goto l_0200BDD4;
                    if (Recomp.TakePendingResume(0x0200BDD8u)) goto l_0200BDD8;
                    if (Recomp.TakePendingResume(0x0200BDE0u)) goto l_0200BDE0;
                    if (Recomp.TakePendingResume(0x0200BDE2u)) goto l_0200BDE2;
                    if (Recomp.TakePendingResume(0x0200BDF0u)) goto l_0200BDF0;
                    if (Recomp.TakePendingResume(0x0200BDFEu)) goto l_0200BDFE;
                    if (Recomp.TakePendingResume(0x0200BE08u)) goto l_0200BE08;
                    // Eleven of these addresses sit just after a call: 0x0200BDAC, BDD8, BDE0,
                    // BE54, BEAC, BEF6, BF04, BF14, BF4E, BF84 and BFA4. The other eighteen are
                    // branch targets, and those eighteen are also the cases of every epilogue
                    // switch.
                    if (Recomp.TakePendingResume(0x0200BE54u)) goto l_0200BE54;
                    if (Recomp.TakePendingResume(0x0200BE76u)) goto l_0200BE76;
                    if (Recomp.TakePendingResume(0x0200BE88u)) goto l_0200BE88;
                    if (Recomp.TakePendingResume(0x0200BEACu)) goto l_0200BEAC;
                    if (Recomp.TakePendingResume(0x0200BEE8u)) goto l_0200BEE8;
                    if (Recomp.TakePendingResume(0x0200BEECu)) goto l_0200BEEC;
                    if (Recomp.TakePendingResume(0x0200BEF6u)) goto l_0200BEF6;
                    if (Recomp.TakePendingResume(0x0200BF04u)) goto l_0200BF04;
                    if (Recomp.TakePendingResume(0x0200BF14u)) goto l_0200BF14;
                    if (Recomp.TakePendingResume(0x0200BF16u)) goto l_0200BF16;
                    if (Recomp.TakePendingResume(0x0200BF26u)) goto l_0200BF26;
                    if (Recomp.TakePendingResume(0x0200BF44u)) goto l_0200BF44;
                    if (Recomp.TakePendingResume(0x0200BF4Eu)) goto l_0200BF4E;
                    if (Recomp.TakePendingResume(0x0200BF6Au)) goto l_0200BF6A;
                    if (Recomp.TakePendingResume(0x0200BF84u)) goto l_0200BF84;
                    if (Recomp.TakePendingResume(0x0200BFA4u)) goto l_0200BFA4;
                    if (Recomp.TakePendingResume(0x0200BFBEu)) goto l_0200BFBE;
                    // Resuming at l_0200BFC0 goes straight to the shared epilogue, which raises SP
                    // by 32 and pops the six saved words found there.
                    if (Recomp.TakePendingResume(0x0200BFC0u)) goto l_0200BFC0;
                }

                // The entry 0x0200BD98 lies 0x18 into the 32-byte line at 0x0200BD80. With 2-byte
                // instructions, the first block runs 10 halfwords up to the return point
                // 0x0200BDAC: 4 in that line (0xBD98..0xBD9F) and 6 in the line at 0x0200BDA0
                // (0xBDA0..0xBDAB).
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD80u, 4, true) + CPUTiming.FetchCycles(0x0200BDA0u, 6, true);
                Recomp.NoteBlock(ctx, 0x0200BD98u);
                // Events due by NextEvent are handled at this block boundary.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200BD98u);
                {
                    // Pushes R3-R7 and R14, lowest register at lowest address. Every epilogue
                    // reads the same six words in that order and adds 0x18.
                    uint _saved_sp = ctx.R13;
                    uint _new_sp = _saved_sp - 0x00000018u;
                    // R3 is saved with R4-R7 and R14 and restored by every epilogue, so the caller
                    // gets its R3 back even though l_0200BE08, l_0200BF16 and l_0200BF6A reuse it.
                    Memory.Write32(_new_sp + 0x00000000u, ctx.R3);
                    Memory.Write32(_new_sp + 0x00000004u, ctx.R4);
                    Memory.Write32(_new_sp + 0x00000008u, ctx.R5);
                    Memory.Write32(_new_sp + 0x0000000Cu, ctx.R6);
                    Memory.Write32(_new_sp + 0x00000010u, ctx.R7);
                    Memory.Write32(_new_sp + 0x00000014u, ctx.R14);
                    // The saving is subtracted once for the whole six-word block after the last
                    // store, and each epilogue does the same once for its six reads.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp, 0x00000006, true);
                    ctx.R13 = _saved_sp - 0x00000018u;
                }

                // Second frame area of 32 bytes below the six saved words. +0x00, +0x04 and +0x08
                // carry the stack arguments for FUN_0200BA68. +0x0C and +0x10 keep the incoming R1
                // and R2. +0x14 is the status returned at l_0200BFBE, and +0x18 is the R1 value
                // for the second FUN_0200C260 call. +0x1C keeps the FUN_0200B018 result. The saved
                // words sit at +0x20..+0x37, so every exit adds 32 before the pop.
                ctx.R13 = ctx.R13 - 32u;

                {
                    // Copies the first argument into R5, the block base for the rest of the
                    // routine.
                    uint _op1 = ctx.R0;
                    // Only C and V are updated by this copy; N and Z keep their old values, and no
                    // branch reads any flag before the compare at l_0200BDAC sets all four.
                    uint _op2 = 0u;
                    uint _result = _op1 + _op2;
                    ctx.C = _result < _op1;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R5 = _result;
                }
                // R1 and R2 are saved here because the call below overwrites them.
                Memory.Write32(ctx.R13 + 0x0000000Cu, ctx.R1);
                // sp+0x10, the incoming R2, is later handed to FUN_01FF97B4 as R1 at l_0200BE88
                // and l_0200BF44. sp+0x0C, the incoming R1, feeds FUN_0200C1D0 and the
                // FUN_01FF97B4 call at l_0200BF6A.
                Memory.Write32(ctx.R13 + 0x00000010u, ctx.R2);

                // FUN_0200ACE8 is called with R0 = 2, R1 = 9 and R2 = 10. The incoming R0 has
                // already been copied to R5, and R1 and R2 to the stack, so losing them here is
                // harmless to the rest of the routine.
                ctx.R0 = 2u;

                ctx.R1 = 9u;

                {
                    // Only N and Z are set by this move; C and V keep the values left by the copy
                    // into R5.
                    uint _result = 10u;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.R2 = _result;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8u, true);
                // The return address has bit 0 set to mark Thumb code. The label and the
                // active-call address use the even value.
                ctx.R14 = 0x0200BDADu;
                Recomp.PushActiveCall(0x0200BDACu);
                Funcs.FUN_0200ACE8(ctx);
                Recomp.PopActiveCall();
                // While unwinding, return at once unless the unwind targets this call point. In
                // that case, execution continues at the label just below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BDACu)) return;
            l_0200BDAC:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDA0u, 2, true);
                {
                    // R0 is the FUN_0200ACE8 result. The compare with 0 sets all four flags, but
                    // only Z is tested.
                    uint _op1 = ctx.R0;
                    uint _op2 = 0u;
                    uint _result = _op1 - _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                }

                // A nonzero FUN_0200ACE8 result goes straight to l_0200BFC0, which does not reload
                // R0, so that value is returned unchanged. sp+0x14 has not been written on this
                // path.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BDB2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDA0u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BFC0u, true);
                    goto l_0200BFC0;
                }
            l_0200BDB2:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDA0u, 2, true);
                {
                    // R5 is the incoming R0, tested only now, so a zero R0 still reaches
                    // FUN_0200ACE8 first. If that call returns, say, 2, the routine returns 2
                    // rather than 6.
                    uint _op1 = ctx.R5;
                    uint _op2 = 0u;
                    uint _result = _op1 - _op2;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                }

                // Zero arguments return 6. These checks run before anything in the block at R5 is
                // read or written.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BDBCu, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BDA0u, 3, true);
                    // SP goes back up by the 32-byte local area first, so _addr below points at
                    // the saved R3 word.
                    ctx.R13 = ctx.R13 + 32u;
                    {
                        // 6 is put in R0 directly because sp+0x14 has not been written yet, so
                        // this exit cannot go through l_0200BFBE.
                        uint _result = 6u;
                        ctx.N = (_result & 0x80000000u) != 0;
                        ctx.Z = _result == 0;
                        ctx.R0 = _result;
                    }

                    {
                        uint _addr = ctx.R13;
                        ctx.R3 = Memory.Read32(_addr + 0x00000000u);
                        ctx.R4 = Memory.Read32(_addr + 0x00000004u);
                        ctx.R5 = Memory.Read32(_addr + 0x00000008u);
                        ctx.R6 = Memory.Read32(_addr + 0x0000000Cu);
                        ctx.R7 = Memory.Read32(_addr + 0x00000010u);
                        // The popped word is not written to R14. It only decides where control
                        // goes, and R14 keeps the value it had at this exit.
                        uint _toAddr = Memory.Read32(_addr + 0x00000014u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 0x00000006, false);
                        ctx.R13 = _addr + 0x00000018u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_toAddr, (_toAddr & 1u) != 0);
                        if ((_toAddr & 0xFFFFFFFEu) != _return_addr)
                        {
                            // The switch holds only the eighteen branch-target labels. A popped
                            // return point after a call, such as 0x0200BDAC, misses every case and
                            // gives 0x0200BDAC - 0x0200BD9A = 0x12 in the range test, so it
                            // throws.
                            switch (_toAddr & 0xFFFFFFFEu)
                            {
                                case 0x0200BDB2u: goto l_0200BDB2;
                                case 0x0200BDBCu: goto l_0200BDBC;
                                case 0x0200BDC8u: goto l_0200BDC8;
                                case 0x0200BDD4u: goto l_0200BDD4;
                                case 0x0200BDE2u: goto l_0200BDE2;
                                case 0x0200BDF0u: goto l_0200BDF0;
                                case 0x0200BDFEu: goto l_0200BDFE;
                                case 0x0200BE08u: goto l_0200BE08;
                                case 0x0200BE76u: goto l_0200BE76;
                                case 0x0200BE88u: goto l_0200BE88;
                                case 0x0200BEE8u: goto l_0200BEE8;
                                case 0x0200BEECu: goto l_0200BEEC;
                                case 0x0200BF16u: goto l_0200BF16;
                                case 0x0200BF26u: goto l_0200BF26;
                                case 0x0200BF44u: goto l_0200BF44;
                                case 0x0200BF6Au: goto l_0200BF6A;
                                case 0x0200BFBEu: goto l_0200BFBE;
                                case 0x0200BFC0u: goto l_0200BFC0;
                            }
                            // The unsigned subtraction checks both bounds at once. Targets in
                            // [0x0200BD9A, 0x0200BFDC) give 0..0x241 and throw. A target below
                            // 0x0200BD9A wraps to a large value and goes on to IndirectJump.
                            // Example: 0x0200BE00 - 0x0200BD9A = 0x66, which throws.
                            if ((_toAddr & 0xFFFFFFFEu) - 0x0200BD9Au < 0x00000242u)
                                throw Recomp.JumpError("FUN_0200BD98", 0x0200BDBAu, _toAddr);
                            // R14 is read before IndirectJump runs, so TailJump receives the value
                            // from this exit together with the entry return address, whatever R14
                            // holds after the jump.
                            uint _retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, _toAddr);
                            Recomp.TailJump(ctx, _retAddr, _return_addr);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_toAddr & 0x00000001u) << 5), 0xFF);
                        return;
                    }
                }
            l_0200BDBC:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDA0u, 2, true) + CPUTiming.FetchCycles(0x0200BDC0u, 1, true);
                // sp+0x0C is the incoming R1 saved in the prologue. The register itself was
                // overwritten with 9 before FUN_0200ACE8.
                ctx.R0 = Loads.Word(ctx.R13 + 0x0000000Cu);

                {
                    uint _op1 = ctx.R0;
                    uint _op2 = 0u;
                    uint _result = _op1 - _op2;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                }

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BDC8u, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BDC0u, 3, true);
                    ctx.R13 = ctx.R13 + 32u;
                    {
                        uint _result = 6u;
                        ctx.N = (_result & 0x80000000u) != 0;
                        ctx.Z = _result == 0;
                        ctx.R0 = _result;
                    }

                    {
                        uint _addr = ctx.R13;
                        ctx.R3 = Memory.Read32(_addr + 0x00000000u);
                        ctx.R4 = Memory.Read32(_addr + 0x00000004u);
                        ctx.R5 = Memory.Read32(_addr + 0x00000008u);
                        ctx.R6 = Memory.Read32(_addr + 0x0000000Cu);
                        ctx.R7 = Memory.Read32(_addr + 0x00000010u);
                        uint _toAddr = Memory.Read32(_addr + 0x00000014u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 0x00000006, false);
                        ctx.R13 = _addr + 0x00000018u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_toAddr, (_toAddr & 1u) != 0);
                        if ((_toAddr & 0xFFFFFFFEu) != _return_addr)
                        {
                            switch (_toAddr & 0xFFFFFFFEu)
                            {
                                case 0x0200BDB2u: goto l_0200BDB2;
                                case 0x0200BDBCu: goto l_0200BDBC;
                                case 0x0200BDC8u: goto l_0200BDC8;
                                case 0x0200BDD4u: goto l_0200BDD4;
                                case 0x0200BDE2u: goto l_0200BDE2;
                                case 0x0200BDF0u: goto l_0200BDF0;
                                case 0x0200BDFEu: goto l_0200BDFE;
                                case 0x0200BE08u: goto l_0200BE08;
                                case 0x0200BE76u: goto l_0200BE76;
                                case 0x0200BE88u: goto l_0200BE88;
                                case 0x0200BEE8u: goto l_0200BEE8;
                                case 0x0200BEECu: goto l_0200BEEC;
                                case 0x0200BF16u: goto l_0200BF16;
                                case 0x0200BF26u: goto l_0200BF26;
                                case 0x0200BF44u: goto l_0200BF44;
                                case 0x0200BF6Au: goto l_0200BF6A;
                                case 0x0200BFBEu: goto l_0200BFBE;
                                case 0x0200BFC0u: goto l_0200BFC0;
                            }
                            // Each exit passes its own site address to JumpError: 0x0200BDBA,
                            // 0x0200BDC6, 0x0200BDD2, 0x0200BDEE, 0x0200BDFC, 0x0200BE86 and
                            // 0x0200BFC2. The error therefore shows which pop produced the stray
                            // address.
                            if ((_toAddr & 0xFFFFFFFEu) - 0x0200BD9Au < 0x00000242u)
                                throw Recomp.JumpError("FUN_0200BD98", 0x0200BDC6u, _toAddr);
                            uint _retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, _toAddr);
                            Recomp.TailJump(ctx, _retAddr, _return_addr);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_toAddr & 0x00000001u) << 5), 0xFF);
                        return;
                    }
                }
            l_0200BDC8:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDC0u, 3, true);
                // Both saved arguments must be nonzero even when the path taken later reads only
                // one of them. For example, a state-4 block with a nonzero FUN_0200AFF4 result
                // reads sp+0x0C but never sp+0x10.
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000010u);

                {
                    uint _op1 = ctx.R0;
                    uint _op2 = 0u;
                    uint _result = _op1 - _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                }

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BDD4u, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BDC0u, 3, true);
                    ctx.R13 = ctx.R13 + 32u;
                    {
                        uint _result = 6u;
                        ctx.N = (_result & 0x80000000u) != 0;
                        ctx.Z = _result == 0;
                        ctx.R0 = _result;
                    }

                    {
                        uint _addr = ctx.R13;
                        ctx.R3 = Memory.Read32(_addr + 0x00000000u);
                        ctx.R4 = Memory.Read32(_addr + 0x00000004u);
                        ctx.R5 = Memory.Read32(_addr + 0x00000008u);
                        ctx.R6 = Memory.Read32(_addr + 0x0000000Cu);
                        ctx.R7 = Memory.Read32(_addr + 0x00000010u);
                        uint _toAddr = Memory.Read32(_addr + 0x00000014u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 0x00000006, false);
                        ctx.R13 = _addr + 0x00000018u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_toAddr, (_toAddr & 1u) != 0);
                        if ((_toAddr & 0xFFFFFFFEu) != _return_addr)
                        {
                            switch (_toAddr & 0xFFFFFFFEu)
                            {
                                case 0x0200BDB2u: goto l_0200BDB2;
                                case 0x0200BDBCu: goto l_0200BDBC;
                                case 0x0200BDC8u: goto l_0200BDC8;
                                case 0x0200BDD4u: goto l_0200BDD4;
                                case 0x0200BDE2u: goto l_0200BDE2;
                                case 0x0200BDF0u: goto l_0200BDF0;
                                case 0x0200BDFEu: goto l_0200BDFE;
                                case 0x0200BE08u: goto l_0200BE08;
                                case 0x0200BE76u: goto l_0200BE76;
                                case 0x0200BE88u: goto l_0200BE88;
                                case 0x0200BEE8u: goto l_0200BEE8;
                                case 0x0200BEECu: goto l_0200BEEC;
                                case 0x0200BF16u: goto l_0200BF16;
                                case 0x0200BF26u: goto l_0200BF26;
                                case 0x0200BF44u: goto l_0200BF44;
                                case 0x0200BF6Au: goto l_0200BF6A;
                                case 0x0200BFBEu: goto l_0200BFBE;
                                case 0x0200BFC0u: goto l_0200BFC0;
                            }
                            // A popped word equal to this routine's own entry, 0x0200BD98, gives
                            // 0x0200BD98 - 0x0200BD9A = 0xFFFFFFFE here, so it goes on to
                            // IndirectJump instead of throwing.
                            if ((_toAddr & 0xFFFFFFFEu) - 0x0200BD9Au < 0x00000242u)
                                throw Recomp.JumpError("FUN_0200BD98", 0x0200BDD2u, _toAddr);
                            uint _retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, _toAddr);
                            Recomp.TailJump(ctx, _retAddr, _return_addr);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_toAddr & 0x00000001u) << 5), 0xFF);
                        return;
                    }
                }
            // All three argument checks have passed here. On the straight path, R0 still holds the
            // nonzero incoming R2 loaded at l_0200BDC8, and that is the R0 value FUN_0200AFF4
            // receives.
            l_0200BDD4:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDC0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AFF4u, true);
                ctx.R14 = 0x0200BDD9u;
                Recomp.PushActiveCall(0x0200BDD8u);
                Funcs.FUN_0200AFF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BDD8u)) return;
            l_0200BDD8:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDC0u, 2, true);
                {
                    // ADDS #0 both copies the result into R4 and sets Z for the test below, so one
                    // step keeps the value and decides the branch.
                    uint _op1 = ctx.R0;
                    uint _op2 = 0u;
                    uint _result = _op1 + _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _op1;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R4 = _result;
                }

                // R4 keeps the FUN_0200AFF4 result until l_0200BDFE. A nonzero result skips
                // FUN_0200B018 and leaves sp+0x1C unwritten.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BDE2u, true);
                    goto l_0200BDE2;
                }

                // FUN_0200B018 is reached with R0 = 0, the FUN_0200AFF4 result just tested.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDC0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B018u, true);
                ctx.R14 = 0x0200BDE1u;
                Recomp.PushActiveCall(0x0200BDE0u);
                Funcs.FUN_0200B018(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BDE0u)) return;
            l_0200BDE0:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDE0u, 1, true);
                // This is the only store to sp+0x1C. It falls straight through into l_0200BDE2.
                Memory.Write32(ctx.R13 + 0x0000001Cu, ctx.R0);
            l_0200BDE2:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDE0u, 4, true);
                // The read cost is charged at 0x0200BFC4, the word that supplies 0x81C. The six
                // constants loaded this way sit at 0x0200BFC4, C8, CC, D0, D4 and D8, all inside
                // the range that the epilogue range test throws on.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFC4u);
                ctx.R0 = 0x0000081Cu;
                // +0x81C is read as a halfword, so the state can be any of 0..0xFFFF. Every value
                // other than 1, 4 and 5 ends with status 3.
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);

                {
                    uint _op1 = ctx.R0;
                    uint _op2 = 5u;
                    uint _result = _op1 - _op2;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                }

                // State 5 returns 1 and is tested before the 1-or-4 check.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BDF0u, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BDE0u, 3, true);
                    ctx.R13 = ctx.R13 + 32u;
                    {
                        // State 5 exits with 1 before sp+0x14 is written, so this exit does not
                        // depend on the status word.
                        uint _result = 1u;
                        ctx.N = (_result & 0x80000000u) != 0;
                        ctx.Z = _result == 0;
                        ctx.R0 = _result;
                    }

                    {
                        uint _addr = ctx.R13;
                        ctx.R3 = Memory.Read32(_addr + 0x00000000u);
                        ctx.R4 = Memory.Read32(_addr + 0x00000004u);
                        ctx.R5 = Memory.Read32(_addr + 0x00000008u);
                        ctx.R6 = Memory.Read32(_addr + 0x0000000Cu);
                        ctx.R7 = Memory.Read32(_addr + 0x00000010u);
                        uint _toAddr = Memory.Read32(_addr + 0x00000014u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 0x00000006, false);
                        ctx.R13 = _addr + 0x00000018u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_toAddr, (_toAddr & 1u) != 0);
                        if ((_toAddr & 0xFFFFFFFEu) != _return_addr)
                        {
                            switch (_toAddr & 0xFFFFFFFEu)
                            {
                                case 0x0200BDB2u: goto l_0200BDB2;
                                case 0x0200BDBCu: goto l_0200BDBC;
                                case 0x0200BDC8u: goto l_0200BDC8;
                                case 0x0200BDD4u: goto l_0200BDD4;
                                case 0x0200BDE2u: goto l_0200BDE2;
                                case 0x0200BDF0u: goto l_0200BDF0;
                                case 0x0200BDFEu: goto l_0200BDFE;
                                case 0x0200BE08u: goto l_0200BE08;
                                case 0x0200BE76u: goto l_0200BE76;
                                case 0x0200BE88u: goto l_0200BE88;
                                case 0x0200BEE8u: goto l_0200BEE8;
                                case 0x0200BEECu: goto l_0200BEEC;
                                case 0x0200BF16u: goto l_0200BF16;
                                case 0x0200BF26u: goto l_0200BF26;
                                case 0x0200BF44u: goto l_0200BF44;
                                case 0x0200BF6Au: goto l_0200BF6A;
                                case 0x0200BFBEu: goto l_0200BFBE;
                                case 0x0200BFC0u: goto l_0200BFC0;
                            }
                            if ((_toAddr & 0xFFFFFFFEu) - 0x0200BD9Au < 0x00000242u)
                                throw Recomp.JumpError("FUN_0200BD98", 0x0200BDEEu, _toAddr);
                            uint _retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, _toAddr);
                            Recomp.TailJump(ctx, _retAddr, _return_addr);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_toAddr & 0x00000001u) << 5), 0xFF);
                        return;
                    }
                }
            l_0200BDF0:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDE0u, 2, true);
                {
                    // States 1 and 4 continue. Any other value returns 3.
                    uint _result = ctx.R0 - 1u;
                    // Only Z is set, and the difference stays in a local, so R0 keeps the state
                    // for the test against 4 and for the later tests at l_0200BE08 and l_0200BF16.
                    ctx.Z = _result == 0;
                }

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BDFEu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDE0u, 2, true);
                    {
                        // State 4 reaches the same label as state 1. The two are told apart again
                        // at l_0200BE08 or l_0200BF16.
                        uint _op1 = ctx.R0;
                        uint _op2 = 4u;
                        uint _result = _op1 - _op2;
                        ctx.Z = _result == 0;
                        ctx.C = _op1 >= _op2;
                        ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BDFEu, true);
                    }
                    else
                    {
                        // Up to this exit the block has only been read; the frame and the calls to
                        // FUN_0200ACE8, FUN_0200AFF4 and, on a zero result, FUN_0200B018 are the
                        // only effects. State 0, 2 or 3, for example, fails both tests and leaves
                        // here with 3.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BDE0u, 3, true);
                        ctx.R13 = ctx.R13 + 32u;
                        {
                            uint _result = 3u;
                            ctx.N = (_result & 0x80000000u) != 0;
                            ctx.Z = _result == 0;
                            ctx.R0 = _result;
                        }

                        {
                            uint _addr = ctx.R13;
                            ctx.R3 = Memory.Read32(_addr + 0x00000000u);
                            ctx.R4 = Memory.Read32(_addr + 0x00000004u);
                            ctx.R5 = Memory.Read32(_addr + 0x00000008u);
                            ctx.R6 = Memory.Read32(_addr + 0x0000000Cu);
                            ctx.R7 = Memory.Read32(_addr + 0x00000010u);
                            uint _toAddr = Memory.Read32(_addr + 0x00000014u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 0x00000006, false);
                            ctx.R13 = _addr + 0x00000018u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(_toAddr, (_toAddr & 1u) != 0);
                            if ((_toAddr & 0xFFFFFFFEu) != _return_addr)
                            {
                                switch (_toAddr & 0xFFFFFFFEu)
                                {
                                    case 0x0200BDB2u: goto l_0200BDB2;
                                    case 0x0200BDBCu: goto l_0200BDBC;
                                    case 0x0200BDC8u: goto l_0200BDC8;
                                    case 0x0200BDD4u: goto l_0200BDD4;
                                    case 0x0200BDE2u: goto l_0200BDE2;
                                    case 0x0200BDF0u: goto l_0200BDF0;
                                    case 0x0200BDFEu: goto l_0200BDFE;
                                    case 0x0200BE08u: goto l_0200BE08;
                                    case 0x0200BE76u: goto l_0200BE76;
                                    case 0x0200BE88u: goto l_0200BE88;
                                    case 0x0200BEE8u: goto l_0200BEE8;
                                    case 0x0200BEECu: goto l_0200BEEC;
                                    case 0x0200BF16u: goto l_0200BF16;
                                    case 0x0200BF26u: goto l_0200BF26;
                                    case 0x0200BF44u: goto l_0200BF44;
                                    case 0x0200BF6Au: goto l_0200BF6A;
                                    case 0x0200BFBEu: goto l_0200BFBE;
                                    case 0x0200BFC0u: goto l_0200BFC0;
                                }
                                if ((_toAddr & 0xFFFFFFFEu) - 0x0200BD9Au < 0x00000242u)
                                    throw Recomp.JumpError("FUN_0200BD98", 0x0200BDFCu, _toAddr);
                                uint _retAddr = ctx.R14;
                                Recomp.IndirectJump(ctx, _toAddr);
                                Recomp.TailJump(ctx, _retAddr, _return_addr);
                            }
                            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_toAddr & 0x00000001u) << 5), 0xFF);
                            return;
                        }
                    }
                }
            l_0200BDFE:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BDE0u, 1, true) + CPUTiming.FetchCycles(0x0200BE00u, 3, true);
                // R1 carries the 5 into sp+0x14 so that R0 is left holding the state.
                ctx.R1 = 5u;
                // Default status 5. It is overwritten with 0 when an entry leaves the queue, or
                // with 1 when FUN_0200BA68 reports a failure.
                Memory.Write32(ctx.R13 + 0x00000014u, ctx.R1);
                {
                    // On the straight path, no line between l_0200BDD8 and here writes R4, so this
                    // test still sees the FUN_0200AFF4 result.
                    uint _result = ctx.R4;
                    ctx.Z = _result == 0;
                }

                // A nonzero FUN_0200AFF4 result takes the l_0200BF16 path instead of submitting
                // from slot R7.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BE08u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BE00u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BF16u, true);
                    goto l_0200BF16;
                }
            // Reached only with R4 = 0, that is, after FUN_0200B018 has run and sp+0x1C holds its
            // result.
            l_0200BE08:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BE00u, 5, true);
                ctx.R1 = 0u;
                // R6 = 0 means no entry taken, and sp+0x18 = 0 is the default flag. Both are set
                // before any path reaches l_0200BE88 or l_0200BEEC.
                ctx.R6 = 0u;
                Memory.Write32(ctx.R13 + 0x00000018u, ctx.R1);
                {
                    // R0 still holds the +0x81C state read at l_0200BDE2 (1 or 4 here), because
                    // nothing since then writes R0. Code that reuses R0 before this test would
                    // change which path runs.
                    uint _result = ctx.R0 - 4u;
                    ctx.Z = _result == 0;
                }

                // State 1 skips submission and goes straight to the take step.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BE88u, true);
                    goto l_0200BE88;
                }

                // The fetch charges for the whole straight run up to the FUN_0200BA68 call are
                // added at once. After the 5 halfwords 0xBE08..0xBE11 charged above, 7 more run in
                // the 0xBE00 line (0xBE12..0xBE1F), 16 fill the 0xBE20 line and 10 more
                // (0xBE40..0xBE53) end at the return point 0xBE54.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BE00u, 7, true) + CPUTiming.FetchCycles(0x0200BE20u, 16, true) + CPUTiming.FetchCycles(0x0200BE40u, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFC4u);
                // R4 = 0x81C stays in place through the call, and the later offsets on this path
                // come from it: -20 = 0x808, -14 = 0x80E, -8 = 0x814, -6 = 0x816, -28 = 0x800 and
                // -18 = 0x80A.
                ctx.R4 = 0x0000081Cu;
                ctx.R0 = 1u;
                // The state moves from 4 to 1 before submitting. A failing FUN_0200BA68 result
                // later sets it to 5.
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 - 20u;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                ctx.R3 = ctx.R4;
                ctx.R3 = ctx.R3 - 8u;
                // (h808 + 3) & 3 is h808 - 1 modulo 4: 0 gives 3 and 2 gives 1. R7 indexes the
                // slot before the one at +0x808. The shift pair below only zero-extends and
                // changes nothing on a 2-bit value.
                ctx.R1 = ctx.R0 + 3u;
                ctx.R0 = 3u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R7 = ctx.R0 >> 16;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 - 14u;
                // R1 is halfword +0x80E, used only as the mask for the sp+0x1C value.
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
                // sp+0x1C is written only when FUN_0200AFF4 returned 0. This path, like the read
                // at l_0200BEAC, is reached only in that case, so the word is never read before it
                // is set.
                ctx.R0 = Loads.Word(ctx.R13 + 0x0000001Cu);
                // 512 bytes per slot, so slot 3 starts at +0x600 and the four slots end exactly at
                // +0x800, where the halfword table begins.
                ctx.R2 = ctx.R7 << 9;
                // Because R1 is a zero-extended halfword, the AND already clears bits 16-31, and
                // the shift pair leaves the value as it is. For example, sp+0x1C = 0x00012345 with
                // mask 0x0F0F gives 0x0305.
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                // Stack arguments for FUN_0200BA68: +0x00 is the sp+0x1C value ANDed with halfword
                // +0x80E and cut to 16 bits, +0x04 is halfword +0x816, and +0x08 is 1. Registers:
                // R1 = R5, R2 = slot R7 base, R3 = halfword +0x814.
                Memory.Write32(ctx.R13 + 0x00000000u, ctx.R0);
                ctx.R0 = ctx.R4 - 6u;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                // R1 gets the block base itself, and the add that follows turns R2 from the slot
                // offset into the slot address.
                ctx.R1 = ctx.R5;
                {
                    uint _op1 = ctx.R5;
                    uint _op2 = ctx.R2;
                    uint _result = _op1 + _op2;
                    ctx.C = _result < _op1;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R2 = _result;
                }
                Memory.Write32(ctx.R13 + 0x00000004u, ctx.R0);
                {
                    uint _result = 1u;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.R0 = _result;
                }
                Memory.Write32(ctx.R13 + 0x00000008u, ctx.R0);
                // R3 is loaded last because until now it held the offset 0x814 of the halfword it
                // receives.
                ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFC8u);
                // R0 is the word at 0x0200BFC8. The second submission passes the same value.
                ctx.R0 = 0x0200BFDDu;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BA68u, true);
                ctx.R14 = 0x0200BE55u;
                Recomp.PushActiveCall(0x0200BE54u);
                Funcs.FUN_0200BA68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BE54u)) return;
            l_0200BE54:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BE40u, 2, true);
                {
                    // R0 - 7 goes to a local, so R0 keeps the FUN_0200BA68 result for the 0 and 2
                    // tests at l_0200BE76.
                    uint _result = ctx.R0 - 7u;
                    ctx.Z = _result == 0;
                }

                // Result 7 sets the table entry for slot R7 to 0xFFFF and advances +0x80A. Results
                // 0 and 2 change nothing. Any other result sets state 5 and returns 1 without
                // taking an entry.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BE76u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BE40u, 4, true) + CPUTiming.FetchCycles(0x0200BE60u, 11, true);
                    // This step relies on R7 still holding the slot index and R4 still holding
                    // 0x81C after FUN_0200BA68 returns, because both are read before anything
                    // reloads them.
                    ctx.R1 = ctx.R7 << 1;
                    ctx.R2 = ctx.R5 + ctx.R1;
                    ctx.R1 = ctx.R4;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFCCu);
                    // 0xFFFF comes from the pool word at 0x0200BFCC.
                    ctx.R0 = 0x0000FFFFu;
                    ctx.R1 = ctx.R1 - 28u;
                    // R2 + R1 = R5 + R7*2 + 0x800, the table entry for slot R7. For example, R7 =
                    // 3 gives +0x806.
                    Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 - 18u;
                    ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                    // R4 becomes 0x80A here. l_0200BE88 reloads it with 0x80C, so this value is
                    // not used past the write below.
                    ctx.R4 = ctx.R4 - 18u;
                    ctx.R1 = ctx.R0 + 1u;
                    ctx.R0 = 3u;
                    ctx.R0 = ctx.R0 & ctx.R1;
                    // (h + 1) & 3 wraps index 3 back to 0.
                    Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BE88u, true);
                    goto l_0200BE88;
                }
            l_0200BE76:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BE60u, 2, true);
                {
                    // A zero result joins result 2 and the result-7 path at l_0200BE88, so all
                    // three go on to the take step.
                    uint _result = ctx.R0;
                    ctx.Z = _result == 0;
                }

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BE88u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BE60u, 2, true);
                    {
                        uint _op1 = ctx.R0;
                        uint _op2 = 2u;
                        uint _result = _op1 - _op2;
                        ctx.Z = _result == 0;
                        ctx.C = _op1 >= _op2;
                        ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BE88u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BE60u, 1, true) + CPUTiming.FetchCycles(0x0200BE80u, 4, true);
                        // R0 is loaded before SP is raised. After the add, SP+0x14 would be old
                        // SP+0x34, the saved R14 word. R4 is still 0x81C from l_0200BE08, so the
                        // state halfword becomes 5 while the routine returns 1.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x00000014u);
                        ctx.R13 = ctx.R13 + 32u;
                        Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
                        {
                            uint _result = 1u;
                            ctx.N = (_result & 0x80000000u) != 0;
                            ctx.Z = _result == 0;
                            ctx.R0 = _result;
                        }

                        {
                            uint _addr = ctx.R13;
                            ctx.R3 = Memory.Read32(_addr + 0x00000000u);
                            ctx.R4 = Memory.Read32(_addr + 0x00000004u);
                            ctx.R5 = Memory.Read32(_addr + 0x00000008u);
                            ctx.R6 = Memory.Read32(_addr + 0x0000000Cu);
                            ctx.R7 = Memory.Read32(_addr + 0x00000010u);
                            uint _toAddr = Memory.Read32(_addr + 0x00000014u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 0x00000006, false);
                            ctx.R13 = _addr + 0x00000018u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(_toAddr, (_toAddr & 1u) != 0);
                            if ((_toAddr & 0xFFFFFFFEu) != _return_addr)
                            {
                                switch (_toAddr & 0xFFFFFFFEu)
                                {
                                    case 0x0200BDB2u: goto l_0200BDB2;
                                    case 0x0200BDBCu: goto l_0200BDBC;
                                    case 0x0200BDC8u: goto l_0200BDC8;
                                    case 0x0200BDD4u: goto l_0200BDD4;
                                    case 0x0200BDE2u: goto l_0200BDE2;
                                    case 0x0200BDF0u: goto l_0200BDF0;
                                    case 0x0200BDFEu: goto l_0200BDFE;
                                    case 0x0200BE08u: goto l_0200BE08;
                                    case 0x0200BE76u: goto l_0200BE76;
                                    case 0x0200BE88u: goto l_0200BE88;
                                    case 0x0200BEE8u: goto l_0200BEE8;
                                    case 0x0200BEECu: goto l_0200BEEC;
                                    case 0x0200BF16u: goto l_0200BF16;
                                    case 0x0200BF26u: goto l_0200BF26;
                                    case 0x0200BF44u: goto l_0200BF44;
                                    case 0x0200BF6Au: goto l_0200BF6A;
                                    case 0x0200BFBEu: goto l_0200BFBE;
                                    case 0x0200BFC0u: goto l_0200BFC0;
                                }
                                // This exit follows the store of 5 to +0x81C, so a JumpError or an
                                // indirect jump from here leaves the block already in state 5.
                                if ((_toAddr & 0xFFFFFFFEu) - 0x0200BD9Au < 0x00000242u)
                                    throw Recomp.JumpError("FUN_0200BD98", 0x0200BE86u, _toAddr);
                                uint _retAddr = ctx.R14;
                                Recomp.IndirectJump(ctx, _toAddr);
                                Recomp.TailJump(ctx, _retAddr, _return_addr);
                            }
                            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_toAddr & 0x00000001u) << 5), 0xFF);
                            return;
                        }
                    }
                }
            // Entered with R6 = 0 and sp+0x18 = 0 from l_0200BE08, either directly for state 1 or,
            // for state 4, after a submission result of 0, 2 or 7.
            l_0200BE88:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BE80u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFD0u);
                // 0x80C comes from the pool word at 0x0200BFD0. R4 keeps it through FUN_01FF97B4
                // for the index update at l_0200BEAC, and R0 becomes 0x80C - 2 = 0x80A, the index
                // the read index is compared with.
                ctx.R4 = 0x0000080Cu;
                ctx.R0 = ctx.R4 - 2u;
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R4);
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                {
                    // Nothing is waiting when read index +0x80C equals +0x80A. R6 then stays 0 and
                    // only the first FUN_0200C260 call runs.
                    uint _result = ctx.R1 - ctx.R0;
                    ctx.Z = _result == 0;
                }

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BEECu, true);
                    goto l_0200BEEC;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BE80u, 6, true) + CPUTiming.FetchCycles(0x0200BEA0u, 6, true);
                // Index times 512 gives the slot offset; index 2, for example, gives R1 = 0x400,
                // so the slot's first halfword is at R5 + 0x400.
                ctx.R1 = ctx.R1 << 9;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R1);
                // R6 = 1 marks that an entry is being taken. It also supplies R2 = 1 << 9 = 512
                // for the call and the bit ORed into the slot halfword.
                ctx.R6 = 1u;
                ctx.R2 = ctx.R6 << 9;
                ctx.R0 = ctx.R0 | ctx.R6;
                // Bit 0 of the slot's first halfword is set before FUN_01FF97B4 gets R0 = slot
                // base, R1 = incoming R2 and R2 = 512.
                Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
                // The index is read again rather than reused, because R1 now holds the shifted
                // offset and is about to be loaded with sp+0x10.
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R4);
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000010u);
                ctx.R0 = ctx.R0 << 9;
                {
                    uint _op1 = ctx.R5;
                    uint _op2 = ctx.R0;
                    uint _result = _op1 + _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _op1;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R0 = _result;
                }

                // The three FUN_01FF97B4 calls are charged a fixed 2 cycles here instead of
                // through JumpCycles, unlike the other calls in this routine.
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0200BEADu;
                Recomp.PushActiveCall(0x0200BEACu);
                Funcs.FUN_01FF97B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BEACu)) return;
            l_0200BEAC:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BEA0u, 10, true) + CPUTiming.FetchCycles(0x0200BEC0u, 9, true);
                // +0x80C is read again after FUN_01FF97B4 returns, so the table read and the index
                // advance both use the value in memory at that point.
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R4);
                ctx.R1 = ctx.R0 << 1;
                ctx.R2 = ctx.R5 + ctx.R1;
                // R6 is 1 here, so 1 << 11 gives 0x800, the table base. The entry read is +0x800 +
                // index*2 and is copied to +0x81A.
                ctx.R1 = ctx.R6 << 11;
                ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R1);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 14u;
                Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
                ctx.R1 = ctx.R0 + 1u;
                ctx.R0 = 3u;
                ctx.R0 = ctx.R0 & ctx.R1;
                // +0x80C advances only after the table entry at the old index has been copied.
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
                ctx.R0 = 0u;
                // Status becomes 0 once an entry has left the queue.
                Memory.Write32(ctx.R13 + 0x00000014u, ctx.R0);
                ctx.R0 = ctx.R4;
                // 0x80C + 12 = 0x818, the same halfword tested again after FUN_0200C1D0.
                ctx.R0 = ctx.R0 + 12u;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                {
                    uint _result = ctx.R0;
                    ctx.Z = _result == 0;
                }

                // sp+0x18 becomes 1 only when +0x818 is 0, sp+0x1C is nonzero and the first
                // halfword of slot h808 equals exactly 1. Every other case stores 0 at l_0200BEE8.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BEE8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BEC0u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 0x0000001Cu);
                    {
                        uint _result = ctx.R0;
                        ctx.Z = _result == 0;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BEE8u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BEC0u, 4, true) + CPUTiming.FetchCycles(0x0200BEE0u, 2, true);
                        // 0x80C - 4 = 0x808. For h808 = 1, the halfword compared with 1 is at R5 +
                        // 0x200.
                        ctx.R0 = ctx.R4 - 4u;
                        ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                        ctx.R0 = ctx.R0 << 9;
                        // The slot base is h808*512; its first halfword is compared with 1.
                        ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                        {
                            uint _result = ctx.R0 - 1u;
                            ctx.Z = _result == 0;
                        }

                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BEE8u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BEE0u, 2, true);
                            // R6 is 1 here, so the flag stored is 1.
                            Memory.Write32(ctx.R13 + 0x00000018u, ctx.R6);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BEECu, true);
                            goto l_0200BEEC;
                        }
                    }
                }
            l_0200BEE8:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BEE0u, 2, true);
                // This stores 0 where l_0200BE08 already put 0. It is reached from each of the
                // three failed tests above.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 0x00000018u, ctx.R0);
            // Reached with R6 = 0 when nothing was waiting, or with R6 = 1 after an entry was
            // taken. On the second route sp+0x18 is 0 or 1, and on the first it is still 0.
            l_0200BEEC:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BEE0u, 5, true);
                {
                    uint _op1 = ctx.R5;
                    uint _op2 = 0u;
                    uint _result = _op1 + _op2;
                    ctx.C = _result < _op1;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R0 = _result;
                }
                ctx.R1 = 0u;
                {
                    uint _result = 0u;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.R4 = _result;
                }

                // FUN_0200C260 gets R0 = R5 and R1 = 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C260u, true);
                ctx.R14 = 0x0200BEF7u;
                Recomp.PushActiveCall(0x0200BEF6u);
                Funcs.FUN_0200C260(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BEF6u)) return;
            l_0200BEF6:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BEE0u, 2, true);
                {
                    uint _op1 = ctx.R6;
                    uint _op2 = 0u;
                    uint _result = _op1 - _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                }

                // R6 is 1 only when an entry was taken at l_0200BE88. It, and R4 = 0 used below as
                // R1, survive FUN_0200C260 because the ARM calling convention preserves R4-R7
                // across calls.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BFBEu, true);
                    goto l_0200BFBE;
                }

                // Only a taken entry reaches FUN_0200C1D0 and the second FUN_0200C260 call. An
                // empty ring returns the status right after the first call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BEE0u, 3, true) + CPUTiming.FetchCycles(0x0200BF00u, 2, true);
                // FUN_0200C1D0 gets R0 = R5, R1 = 0 (from R4) and R2 = the incoming R1.
                ctx.R2 = Loads.Word(ctx.R13 + 0x0000000Cu);
                ctx.R0 = ctx.R5;
                {
                    uint _op1 = ctx.R4;
                    uint _op2 = 0u;
                    uint _result = _op1 + _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _op1;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R1 = _result;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C1D0u, true);
                ctx.R14 = 0x0200BF05u;
                Recomp.PushActiveCall(0x0200BF04u);
                Funcs.FUN_0200C1D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BF04u)) return;
            l_0200BF04:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF00u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFD4u);
                // 0x818 comes from the pool word at 0x0200BFD4. It is read after FUN_0200C1D0, so
                // the value present when that call returns decides whether the second FUN_0200C260
                // call runs.
                ctx.R0 = 0x00000818u;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                {
                    uint _op1 = ctx.R0;
                    uint _op2 = 0u;
                    uint _result = _op1 - _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                }

                // The second FUN_0200C260 call, with R1 = the sp+0x18 flag, runs only if +0x818 is
                // still 0 after FUN_0200C1D0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BFBEu, true);
                    goto l_0200BFBE;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF00u, 4, true);
                // The flag written on the take path is read back only here.
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000018u);
                {
                    uint _op1 = ctx.R5;
                    uint _op2 = 0u;
                    uint _result = _op1 + _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _op1;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R0 = _result;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C260u, true);
                ctx.R14 = 0x0200BF15u;
                Recomp.PushActiveCall(0x0200BF14u);
                Funcs.FUN_0200C260(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BF14u)) return;
            l_0200BF14:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF00u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BFBEu, true);
                goto l_0200BFBE;
            // Reached only from l_0200BDFE with a nonzero FUN_0200AFF4 result and sp+0x14 = 5.
            // This path never reads sp+0x1C.
            l_0200BF16:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF00u, 4, true);
                // R3 = 1 later means submit at l_0200BF6A. R7 = 0 is the status stored if an entry
                // is taken.
                ctx.R7 = 0u;
                ctx.R3 = 0u;
                {
                    uint _result = ctx.R0 - 4u;
                    ctx.Z = _result == 0;
                }

                // R0 is still the state. State 4 is set to 1 and submits without taking an entry.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BF26u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF00u, 1, true) + CPUTiming.FetchCycles(0x0200BF20u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFC4u);
                    // This stores 1 as the new state, and R3 = 1 makes l_0200BF6A submit. sp+0x14
                    // stays 5, so a submission result of 0 or 2 returns 5.
                    ctx.R0 = 0x0000081Cu;
                    ctx.R3 = 1u;
                    Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R3);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BF6Au, true);
                    goto l_0200BF6A;
                }
            l_0200BF26:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF20u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFD0u);
                // R6 = 0x80C comes from the pool word at 0x0200BFD0 and stays the index offset
                // through FUN_01FF97B4 to l_0200BF4E. This path compares with +0x808 (0x80C - 4),
                // where l_0200BE88 compares with +0x80A.
                ctx.R6 = 0x0000080Cu;
                ctx.R0 = ctx.R6 - 4u;
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R6);
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                {
                    // Nothing is taken when +0x80C equals +0x808. R3 stays 0 and the 5 at sp+0x14
                    // is returned.
                    uint _result = ctx.R1 - ctx.R0;
                    ctx.Z = _result == 0;
                }

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BF6Au, true);
                    goto l_0200BF6A;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF20u, 6, true);
                // R2 = h80C * 512 is kept for l_0200BF44, where it becomes the slot address R5 +
                // R2.
                ctx.R2 = ctx.R1 << 9;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R2);
                // R4 = 1 serves as the bit mask here and later as the source of R2 = 512, R3 = 1
                // and the 0x800 table base.
                ctx.R4 = 1u;
                ctx.R1 = ctx.R0;
                {
                    uint _result = ctx.R1 & ctx.R4;
                    ctx.Z = _result == 0;
                }

                // If bit 0 of the slot's first halfword is clear, it is set and the routine stops
                // with R3 = 0, returning 5. If it is already set, the slot is passed to
                // FUN_01FF97B4 and the entry is taken.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BF44u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF20u, 1, true) + CPUTiming.FetchCycles(0x0200BF40u, 2, true);
                    ctx.R0 = ctx.R0 | ctx.R4;
                    Memory.Write16(ctx.R5 + ctx.R2, (ushort)ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BF6Au, true);
                    goto l_0200BF6A;
                }
            l_0200BF44:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF40u, 5, true);
                // FUN_01FF97B4 gets R0 = slot base, R1 = incoming R2 and R2 = 512, the same
                // arguments as at l_0200BE88.
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000010u);
                {
                    uint _op1 = ctx.R5;
                    uint _op2 = ctx.R2;
                    uint _result = _op1 + _op2;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R0 = _result;
                }
                {
                    uint _value = ctx.R4 << 9;
                    ctx.N = (_value & 0x80000000u) != 0;
                    ctx.Z = _value == 0;
                    // LSLS #9 leaves in C the last bit shifted out, which is bit 23 of the source.
                    // R4 is 1 here, so C ends 0 and R2 becomes 512.
                    ctx.C = (ctx.R4 & 0x00800000u) != 0;
                    ctx.R2 = _value;
                }

                Scheduler.Cycles += 2;
                ctx.R14 = 0x0200BF4Fu;
                Recomp.PushActiveCall(0x0200BF4Eu);
                Funcs.FUN_01FF97B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BF4Eu)) return;
            l_0200BF4E:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF40u, 9, true) + CPUTiming.FetchCycles(0x0200BF60u, 5, true);
                // This relies on R6 = 0x80C and R4 = 1 surviving FUN_01FF97B4. R3 = R4 = 1 then
                // makes l_0200BF6A submit.
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R6);
                ctx.R3 = ctx.R4;
                // R7 is 0, so status 0 unless the submission below fails.
                Memory.Write32(ctx.R13 + 0x00000014u, ctx.R7);
                ctx.R1 = ctx.R0 << 1;
                ctx.R2 = ctx.R5 + ctx.R1;
                // R4 is 1 here, so this is the same +0x800 table read as at l_0200BEAC, copied to
                // +0x81A (0x80C + 14).
                ctx.R1 = ctx.R4 << 11;
                ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R1);
                ctx.R1 = ctx.R6;
                ctx.R1 = ctx.R1 + 14u;
                Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
                // The index advance mirrors l_0200BEAC, using R6 instead of R4 as the 0x80C
                // offset.
                ctx.R1 = ctx.R0 + 1u;
                ctx.R0 = 3u;
                ctx.R0 = ctx.R0 & ctx.R1;
                Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
            // R3 = 1 arrives from state 4 or after a taken entry. R3 = 0 arrives from an empty
            // ring, or from a slot whose bit 0 was only just set.
            l_0200BF6A:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF60u, 2, true);
                {
                    uint _op1 = ctx.R3;
                    uint _op2 = 0u;
                    uint _result = _op1 - _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                }

                // With R3 zero nothing is submitted, and the status at sp+0x14 is returned.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BFBEu, true);
                    goto l_0200BFBE;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF60u, 9, true) + CPUTiming.FetchCycles(0x0200BF80u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFD8u);
                // 0x80A is the pool word at 0x0200BFD8. R4 keeps it through both calls for the
                // index advance at l_0200BFA4 and for the 0x81C state offset.
                ctx.R4 = 0x0000080Au;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R4);
                ctx.R2 = ctx.R4 + 6u;
                ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R2);
                ctx.R0 = ctx.R0 << 9;
                // R6 = R5 + h80A*512 + 32; h80A = 2 gives R5 + 0x420. FUN_01FF97B4 gets R0 =
                // incoming R1, R1 = R6 and R2 = halfword +0x810.
                ctx.R6 = ctx.R5 + ctx.R0;
                ctx.R6 = ctx.R6 + 32u;
                // R0 = sp+0x0C, the incoming R1, which the check at l_0200BDBC has already
                // required to be nonzero.
                ctx.R0 = Loads.Word(ctx.R13 + 0x0000000Cu);
                {
                    uint _op1 = ctx.R6;
                    uint _op2 = 0u;
                    uint _result = _op1 + _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _op1;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R1 = _result;
                }

                Scheduler.Cycles += 2;
                ctx.R14 = 0x0200BF85u;
                Recomp.PushActiveCall(0x0200BF84u);
                Funcs.FUN_01FF97B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BF84u)) return;
            l_0200BF84:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BF80u, 14, true) + CPUTiming.FetchCycles(0x0200BFA0u, 2, true);
                ctx.R0 = ctx.R4 + 4u;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                ctx.R7 = 1u;
                // R3 first holds the offset 0x810 and is replaced by that halfword just before the
                // call. The first submission passed +0x814 in R3 instead.
                ctx.R3 = ctx.R4 + 6u;
                // Stack arguments here are halfword +0x80E unmasked, halfword +0x816, and 1 in R7.
                Memory.Write32(ctx.R13 + 0x00000000u, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 12u;
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                ctx.R1 = ctx.R5;
                {
                    // R2 = R6, the slot address plus 32 that FUN_01FF97B4 also got as R1. The
                    // first submission passed the slot base without the 32.
                    uint _op1 = ctx.R6;
                    uint _op2 = 0u;
                    uint _result = _op1 + _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _op1;
                    ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    ctx.R2 = _result;
                }
                Memory.Write32(ctx.R13 + 0x00000004u, ctx.R0);
                Memory.Write32(ctx.R13 + 0x00000008u, ctx.R7);
                ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BFC8u);
                ctx.R0 = 0x0200BFDDu;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BA68u, true);
                ctx.R14 = 0x0200BFA5u;
                Recomp.PushActiveCall(0x0200BFA4u);
                Funcs.FUN_0200BA68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BFA4u)) return;
            l_0200BFA4:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BFA0u, 7, true);
                // R0 still holds the FUN_0200BA68 result while R1 and R2 carry out the index
                // advance.
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R4);
                // +0x80A advances whatever FUN_0200BA68 returned.
                ctx.R2 = ctx.R1 + 1u;
                ctx.R1 = 3u;
                ctx.R1 = ctx.R1 & ctx.R2;
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R1);
                {
                    uint _op1 = ctx.R0;
                    uint _op2 = 2u;
                    uint _result = _op1 - _op2;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                }

                // Results 0 and 2 keep the status. Any other result, 7 included, sets state 5 and
                // status 1.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BFBEu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BFA0u, 2, true);
                    {
                        uint _op1 = ctx.R0;
                        uint _op2 = 0u;
                        uint _result = _op1 - _op2;
                        ctx.N = (_result & 0x80000000u) != 0;
                        ctx.Z = _result == 0;
                        ctx.C = _op1 >= _op2;
                        ctx.V = ((_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BFBEu, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BFA0u, 4, true);
                        ctx.R0 = 5u;
                        {
                            uint _op1 = ctx.R4;
                            uint _op2 = 18u;
                            uint _result = _op1 + _op2;
                            ctx.N = (_result & 0x80000000u) != 0;
                            ctx.Z = _result == 0;
                            ctx.C = _result < _op1;
                            ctx.V = (~(_op1 ^ _op2) & (_op1 ^ _result) & 0x80000000u) != 0;
                            // 0x80A + 18 = 0x81C, the state halfword.
                            ctx.R4 = _result;
                        }
                        Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
                        // R7 was set to 1 before FUN_0200BA68 and is stored here as the status, so
                        // this relies on it surviving the call.
                        Memory.Write32(ctx.R13 + 0x00000014u, ctx.R7);
                    }
                }
            // Every path that reaches this label has passed l_0200BDFE, so sp+0x14 holds 5, 0 or 1
            // here.
            l_0200BFBE:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BFA0u, 1, true);
                // l_0200BFBE loads the status. Entering at l_0200BFC0 skips this, so R0 passes
                // through.
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000014u);
            l_0200BFC0:

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BFC0u, 2, true);
                ctx.R13 = ctx.R13 + 32u;

                {
                    uint _addr = ctx.R13;
                    ctx.R3 = Memory.Read32(_addr + 0x00000000u);
                    ctx.R4 = Memory.Read32(_addr + 0x00000004u);
                    ctx.R5 = Memory.Read32(_addr + 0x00000008u);
                    ctx.R6 = Memory.Read32(_addr + 0x0000000Cu);
                    ctx.R7 = Memory.Read32(_addr + 0x00000010u);
                    uint _toAddr = Memory.Read32(_addr + 0x00000014u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 0x00000006, false);
                    ctx.R13 = _addr + 0x00000018u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_toAddr, (_toAddr & 1u) != 0);
                    // The popped word normally equals the caller's return address. Otherwise it is
                    // dispatched to a label in this routine, thrown on if it falls inside the
                    // routine without a label, or jumped to outside.
                    if ((_toAddr & 0xFFFFFFFEu) != _return_addr)
                    {
                        switch (_toAddr & 0xFFFFFFFEu)
                        {
                            case 0x0200BDB2u: goto l_0200BDB2;
                            case 0x0200BDBCu: goto l_0200BDBC;
                            case 0x0200BDC8u: goto l_0200BDC8;
                            case 0x0200BDD4u: goto l_0200BDD4;
                            case 0x0200BDE2u: goto l_0200BDE2;
                            case 0x0200BDF0u: goto l_0200BDF0;
                            case 0x0200BDFEu: goto l_0200BDFE;
                            case 0x0200BE08u: goto l_0200BE08;
                            case 0x0200BE76u: goto l_0200BE76;
                            case 0x0200BE88u: goto l_0200BE88;
                            case 0x0200BEE8u: goto l_0200BEE8;
                            case 0x0200BEECu: goto l_0200BEEC;
                            case 0x0200BF16u: goto l_0200BF16;
                            case 0x0200BF26u: goto l_0200BF26;
                            case 0x0200BF44u: goto l_0200BF44;
                            case 0x0200BF6Au: goto l_0200BF6A;
                            case 0x0200BFBEu: goto l_0200BFBE;
                            case 0x0200BFC0u: goto l_0200BFC0;
                        }
                        // The bound 0x242 puts the end of the range at 0x0200BFDC, the first
                        // address past the pool word at 0x0200BFD8, so the addresses of the
                        // constants loaded here also throw.
                        if ((_toAddr & 0xFFFFFFFEu) - 0x0200BD9Au < 0x00000242u)
                            throw Recomp.JumpError("FUN_0200BD98", 0x0200BFC2u, _toAddr);
                        uint _retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, _toAddr);
                        Recomp.TailJump(ctx, _retAddr, _return_addr);
                    }
                    // CPSR bit 5 is the Thumb state bit. It is rebuilt from bit 0 of the return
                    // address before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_toAddr & 0x00000001u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
