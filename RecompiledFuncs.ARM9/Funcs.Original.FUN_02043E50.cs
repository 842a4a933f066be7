/*
 * Turns the index in R0 into a 20-byte record and runs a long guest sequence around it, charging
 * scheduler cycles for every fetch, literal load and branch. After some setup calls, a four-pass
 * loop looks up each record entry's key in a list and fills one 48-byte slot per entry. A main
 * loop then calls FUN_02085FFC, copies the entry chosen by the word at 0x021A4820 into fields
 * under R5, and acts on bits 1 and 0 of the halfword at 0x0212919A. Bit 1 leads to the exit, while
 * a bit-0 pass that gets past the slot checks leads to a counting loop that writes a stepping R7
 * through the pointer at 0x0219E1EC. FUN_0203C2F8 then either restarts the sequence at 02043FA4 or
 * lets the cleanup calls run, and the routine returns the word at 0x021A4820, or -1. Each guest
 * call is wrapped in active-call records and an unwind check, and its return site has a label, so
 * a suspended run can re-enter with R13 still pointing at this frame.
 */
using LibRecomp;
using LibRecomp.ARM9;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Runs the guest routine at 0x02043E50 on the registers in ctx. It pushes R3-R7 and
            /// R14, reserves 280 more bytes of guest stack and returns its result in R0. Apart from
            /// target, every C# local is set and used within one block. Re-entering at any label
            /// therefore loses nothing that is held only in C#.
            /// </summary>
            public static void FUN_02043E50(RecompContext ctx)
            {
                // NoteEntry runs before the resume dispatch below, so an entry that jumps straight
                // to a label is noted in the same way as a fresh call. Target is captured right
                // after it. On a resume, R14 holds whatever the resuming caller put there, and
                // that is the value the exit compares against.
                Recomp.NoteEntry(0x02043E50);
                // This is the caller's return address with the Thumb bit cleared, read before any
                // call here overwrites R14. At exit the popped return address is compared with it.
                uint target = ctx.R14 & ~1u;
                // On a resume, control jumps straight to the label for the address recorded at
                // suspension. Every such address is a call's return site or a loop head, so the
                // prologue is skipped and R13 must already point at this method's 280-byte frame.
                // At most one address is taken. If none matches, execution falls through into the
                // normal prologue.
                if (Recomp.HasPendingResume)
                {
                    // Resume addresses are return addresses without bit 0. The first call sets R14
                    // to 0x02043E71 and resumes at 0x02043E70.
                    if (Recomp.TakePendingResume(0x02043E70))
                    {
                        // A resume here needs more than R0. The next block also takes R7 = 528 and
                        // R6 = 20 from the prologue without setting them again. It builds the
                        // offset 548 from R7 and stores R6 at pointer + 548, so both registers
                        // must still hold those values.
                        goto lbl_02043E70;
                    }
                    if (Recomp.TakePendingResume(0x02043E90))
                    {
                        goto lbl_02043E90;
                    }
                    if (Recomp.TakePendingResume(0x02043E96))
                    {
                        goto lbl_02043E96;
                    }
                    if (Recomp.TakePendingResume(0x02043E9C))
                    {
                        goto lbl_02043E9C;
                    }
                    if (Recomp.TakePendingResume(0x02043EA4))
                    {
                        goto lbl_02043EA4;
                    }
                    if (Recomp.TakePendingResume(0x02043EAA))
                    {
                        goto lbl_02043EAA;
                    }
                    if (Recomp.TakePendingResume(0x02043EB8))
                    {
                        // A resume here needs R7 = 13, because the next block subtracts 14 from R7
                        // for FUN_0202DD10 without loading R7 first. Any other value in R7 changes
                        // the argument that FUN_0202DD10 receives.
                        goto lbl_02043EB8;
                    }
                    if (Recomp.TakePendingResume(0x02043EC2))
                    {
                        // Resuming after FUN_0202DD10 needs that call's result still in R0. The
                        // next block stores R0 at sp+44 as the item array address that every later
                        // search reads.
                        goto lbl_02043EC2;
                    }
                    if (Recomp.TakePendingResume(0x02043ECA))
                    {
                        // Resuming here needs the FUN_0202E0AC result in R0, which the next line
                        // stores at sp+40 as the item count. It also needs R6 = 0, because the
                        // per-entry loop starts with whatever R6 holds.
                        goto lbl_02043ECA;
                    }
                    if (Recomp.TakePendingResume(0x02043ECC))
                    {
                        // Resuming at the per-entry loop head needs R4, R5 and R6 and the words at
                        // sp+40, sp+44 and sp+48 to be as they were. The loop body reads all of
                        // them and sets none of them before its first use.
                        goto lbl_02043ECC;
                    }
                    if (Recomp.TakePendingResume(0x02043ED6))
                    {
                        goto lbl_02043ED6;
                    }
                    if (Recomp.TakePendingResume(0x02043EE0))
                    {
                        // A resume inside the item search needs R2 (item number), R3 (value so
                        // far), R6 (entry number) and R12 (key). The search body reads them
                        // directly, and only the array base and the count are fetched from the
                        // stack.
                        goto lbl_02043EE0;
                    }
                    if (Recomp.TakePendingResume(0x02043EF4))
                    {
                        goto lbl_02043EF4;
                    }
                    if (Recomp.TakePendingResume(0x02043EF6))
                    {
                        goto lbl_02043EF6;
                    }
                    if (Recomp.TakePendingResume(0x02043EFC))
                    {
                        goto lbl_02043EFC;
                    }
                    if (Recomp.TakePendingResume(0x02043F2A))
                    {
                        goto lbl_02043F2A;
                    }
                    if (Recomp.TakePendingResume(0x02043F38))
                    {
                        goto lbl_02043F38;
                    }
                    if (Recomp.TakePendingResume(0x02043F3E))
                    {
                        // After a resume here, the next block reads entry 0 of the record through
                        // R4 and writes through R5. Both must still hold the record address and
                        // the result of FUN_0206BF14.
                        goto lbl_02043F3E;
                    }
                    if (Recomp.TakePendingResume(0x02043F56))
                    {
                        goto lbl_02043F56;
                    }
                    if (Recomp.TakePendingResume(0x02043F64))
                    {
                        goto lbl_02043F64;
                    }
                    if (Recomp.TakePendingResume(0x02043F72))
                    {
                        goto lbl_02043F72;
                    }
                    if (Recomp.TakePendingResume(0x02043F78))
                    {
                        goto lbl_02043F78;
                    }
                    if (Recomp.TakePendingResume(0x02043F80))
                    {
                        goto lbl_02043F80;
                    }
                    if (Recomp.TakePendingResume(0x02043FA4))
                    {
                        // 02043FA4 is both the return site of FUN_02024758 and the target of the
                        // outer loop's back edge. A resume here therefore restarts the setup with
                        // whatever R4, R5 and R7 hold at that moment.
                        goto lbl_02043FA4;
                    }
                    if (Recomp.TakePendingResume(0x02043FCC))
                    {
                        goto lbl_02043FCC;
                    }
                    if (Recomp.TakePendingResume(0x02043FD0))
                    {
                        goto lbl_02043FD0;
                    }
                    if (Recomp.TakePendingResume(0x02044000))
                    {
                        // The main loop head needs R4 and R5 and the words at sp+52 to sp+76.
                        // Those words were stored once before the loop and are not rebuilt when
                        // control re-enters here.
                        goto lbl_02044000;
                    }
                    if (Recomp.TakePendingResume(0x02044004))
                    {
                        goto lbl_02044004;
                    }
                    if (Recomp.TakePendingResume(0x02044030))
                    {
                        goto lbl_02044030;
                    }
                    if (Recomp.TakePendingResume(0x0204404C))
                    {
                        goto lbl_0204404C;
                    }
                    if (Recomp.TakePendingResume(0x0204404E))
                    {
                        goto lbl_0204404E;
                    }
                    if (Recomp.TakePendingResume(0x0204405A))
                    {
                        goto lbl_0204405A;
                    }
                    if (Recomp.TakePendingResume(0x0204407C))
                    {
                        goto lbl_0204407C;
                    }
                    if (Recomp.TakePendingResume(0x0204407E))
                    {
                        goto lbl_0204407E;
                    }
                    if (Recomp.TakePendingResume(0x02044086))
                    {
                        goto lbl_02044086;
                    }
                    if (Recomp.TakePendingResume(0x0204409A))
                    {
                        goto lbl_0204409A;
                    }
                    if (Recomp.TakePendingResume(0x020440A0))
                    {
                        goto lbl_020440A0;
                    }
                    if (Recomp.TakePendingResume(0x020440A2))
                    {
                        goto lbl_020440A2;
                    }
                    if (Recomp.TakePendingResume(0x020440B0))
                    {
                        goto lbl_020440B0;
                    }
                    if (Recomp.TakePendingResume(0x020440B6))
                    {
                        goto lbl_020440B6;
                    }
                    if (Recomp.TakePendingResume(0x020440BE))
                    {
                        goto lbl_020440BE;
                    }
                    if (Recomp.TakePendingResume(0x020440C2))
                    {
                        goto lbl_020440C2;
                    }
                    if (Recomp.TakePendingResume(0x020440DE))
                    {
                        goto lbl_020440DE;
                    }
                    if (Recomp.TakePendingResume(0x020440E4))
                    {
                        goto lbl_020440E4;
                    }
                    if (Recomp.TakePendingResume(0x020440E8))
                    {
                        goto lbl_020440E8;
                    }
                    if (Recomp.TakePendingResume(0x020440EA))
                    {
                        goto lbl_020440EA;
                    }
                    if (Recomp.TakePendingResume(0x020440FA))
                    {
                        goto lbl_020440FA;
                    }
                    if (Recomp.TakePendingResume(0x02044122))
                    {
                        // A resume after FUN_02076284 needs its result in R0 and the entry address
                        // in R6. The scan also reads the counter at sp+20 and the success flag at
                        // sp+24, so those words must be intact.
                        goto lbl_02044122;
                    }
                    if (Recomp.TakePendingResume(0x02044130))
                    {
                        goto lbl_02044130;
                    }
                    if (Recomp.TakePendingResume(0x02044134))
                    {
                        goto lbl_02044134;
                    }
                    if (Recomp.TakePendingResume(0x0204413C))
                    {
                        goto lbl_0204413C;
                    }
                    if (Recomp.TakePendingResume(0x02044144))
                    {
                        goto lbl_02044144;
                    }
                    if (Recomp.TakePendingResume(0x02044150))
                    {
                        goto lbl_02044150;
                    }
                    if (Recomp.TakePendingResume(0x02044158))
                    {
                        goto lbl_02044158;
                    }
                    if (Recomp.TakePendingResume(0x0204415E))
                    {
                        goto lbl_0204415E;
                    }
                    if (Recomp.TakePendingResume(0x0204416C))
                    {
                        goto lbl_0204416C;
                    }
                    if (Recomp.TakePendingResume(0x02044182))
                    {
                        goto lbl_02044182;
                    }
                    if (Recomp.TakePendingResume(0x020441B8))
                    {
                        goto lbl_020441B8;
                    }
                    if (Recomp.TakePendingResume(0x020441DA))
                    {
                        goto lbl_020441DA;
                    }
                    if (Recomp.TakePendingResume(0x020441F2))
                    {
                        goto lbl_020441F2;
                    }
                    if (Recomp.TakePendingResume(0x02044202))
                    {
                        goto lbl_02044202;
                    }
                    if (Recomp.TakePendingResume(0x02044206))
                    {
                        goto lbl_02044206;
                    }
                    if (Recomp.TakePendingResume(0x02044210))
                    {
                        goto lbl_02044210;
                    }
                    if (Recomp.TakePendingResume(0x02044220))
                    {
                        goto lbl_02044220;
                    }
                    if (Recomp.TakePendingResume(0x02044228))
                    {
                        goto lbl_02044228;
                    }
                    if (Recomp.TakePendingResume(0x0204423A))
                    {
                        goto lbl_0204423A;
                    }
                    if (Recomp.TakePendingResume(0x02044246))
                    {
                        goto lbl_02044246;
                    }
                    if (Recomp.TakePendingResume(0x02044248))
                    {
                        goto lbl_02044248;
                    }
                    if (Recomp.TakePendingResume(0x0204424C))
                    {
                        goto lbl_0204424C;
                    }
                    if (Recomp.TakePendingResume(0x0204424E))
                    {
                        goto lbl_0204424E;
                    }
                    if (Recomp.TakePendingResume(0x02044252))
                    {
                        goto lbl_02044252;
                    }
                    if (Recomp.TakePendingResume(0x02044262))
                    {
                        goto lbl_02044262;
                    }
                    if (Recomp.TakePendingResume(0x0204428A))
                    {
                        goto lbl_0204428A;
                    }
                    if (Recomp.TakePendingResume(0x0204428E))
                    {
                        goto lbl_0204428E;
                    }
                    if (Recomp.TakePendingResume(0x02044296))
                    {
                        // The counting loop head reads sp+28, sp+32, sp+36 and sp+80 and keeps R6
                        // and R7 across passes. A resume here therefore needs all six values
                        // unchanged from the suspended pass.
                        goto lbl_02044296;
                    }
                    if (Recomp.TakePendingResume(0x020442B6))
                    {
                        goto lbl_020442B6;
                    }
                    if (Recomp.TakePendingResume(0x020442D8))
                    {
                        goto lbl_020442D8;
                    }
                    if (Recomp.TakePendingResume(0x020442EA))
                    {
                        goto lbl_020442EA;
                    }
                    if (Recomp.TakePendingResume(0x020442F8))
                    {
                        goto lbl_020442F8;
                    }
                    if (Recomp.TakePendingResume(0x02044304))
                    {
                        goto lbl_02044304;
                    }
                    if (Recomp.TakePendingResume(0x02044316))
                    {
                        goto lbl_02044316;
                    }
                    if (Recomp.TakePendingResume(0x02044326))
                    {
                        goto lbl_02044326;
                    }
                    if (Recomp.TakePendingResume(0x02044330))
                    {
                        goto lbl_02044330;
                    }
                    if (Recomp.TakePendingResume(0x02044332))
                    {
                        goto lbl_02044332;
                    }
                    if (Recomp.TakePendingResume(0x0204434C))
                    {
                        goto lbl_0204434C;
                    }
                    if (Recomp.TakePendingResume(0x02044368))
                    {
                        goto lbl_02044368;
                    }
                    if (Recomp.TakePendingResume(0x0204436A))
                    {
                        goto lbl_0204436A;
                    }
                    if (Recomp.TakePendingResume(0x02044372))
                    {
                        goto lbl_02044372;
                    }
                    if (Recomp.TakePendingResume(0x0204437A))
                    {
                        goto lbl_0204437A;
                    }
                    if (Recomp.TakePendingResume(0x02044394))
                    {
                        goto lbl_02044394;
                    }
                    if (Recomp.TakePendingResume(0x02044398))
                    {
                        goto lbl_02044398;
                    }
                    if (Recomp.TakePendingResume(0x020443A6))
                    {
                        goto lbl_020443A6;
                    }
                    if (Recomp.TakePendingResume(0x020443A8))
                    {
                        goto lbl_020443A8;
                    }
                    if (Recomp.TakePendingResume(0x020443B2))
                    {
                        goto lbl_020443B2;
                    }
                    if (Recomp.TakePendingResume(0x020443B4))
                    {
                        goto lbl_020443B4;
                    }
                    if (Recomp.TakePendingResume(0x020443C8))
                    {
                        goto lbl_020443C8;
                    }
                    if (Recomp.TakePendingResume(0x020443D2))
                    {
                        goto lbl_020443D2;
                    }
                    if (Recomp.TakePendingResume(0x020443DA))
                    {
                        goto lbl_020443DA;
                    }
                    if (Recomp.TakePendingResume(0x020443DE))
                    {
                        goto lbl_020443DE;
                    }
                    if (Recomp.TakePendingResume(0x020443E6))
                    {
                        goto lbl_020443E6;
                    }
                    if (Recomp.TakePendingResume(0x020443EC))
                    {
                        goto lbl_020443EC;
                    }
                    if (Recomp.TakePendingResume(0x020443F4))
                    {
                        goto lbl_020443F4;
                    }
                    if (Recomp.TakePendingResume(0x020443FC))
                    {
                        // 020443FC is the return site of the last cleanup call. A resume here goes
                        // straight to the epilogue, so R4 must already hold the result and R13 the
                        // frame base.
                        goto lbl_020443FC;
                    }
                }
                // Each block first charges the fetch cycles of the instruction lines it spans. The
                // event check comes after, so HandleEvents sees the charged total.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043E40, 8, true) + CPUTiming.FetchCycles(0x02043E60, 8, true);
                Recomp.NoteBlock(ctx, 0x02043E50);
                // Events are serviced only at block entries, once Cycles reaches NextEvent. The
                // block address passed in is where the guest currently is.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    // HandleEvents runs here before any register or memory has changed in this
                    // block. Events therefore see the guest state exactly as the caller left it,
                    // apart from the charged cycles.
                    Recomp.HandleEvents(ctx, 0x02043E50);
                }
                // The six words are stored upward from R13 - 24, which puts the saved R14 at the
                // highest address, R13 - 4.
                uint r13_0 = ctx.R13;
                uint addr_2 = r13_0 - 24;
                // R3 goes in the lowest of the six words, and the exit reads that same word back
                // into R3. R3 is therefore handled like R4 to R7 even though the routine uses it
                // as a scratch register.
                NTRModern.ARM9.Memory.Write32(addr_2, ctx.R3);
                NTRModern.ARM9.Memory.Write32(addr_2 + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr_2 + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(addr_2 + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(addr_2 + 16, ctx.R7);
                // The raw R14 is stored with bit 0 intact. At exit, bit 0 of this word selects the
                // return timing and is written to the CPSR T bit, while the comparison with target
                // ignores it.
                NTRModern.ARM9.Memory.Write32(addr_2 + 20, ctx.R14);
                // The saving from storing six words in sequence is taken back off the cycles
                // charged for the push.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 6, true);
                // R13 moves down only after all six stores. It then drops a further 280 for
                // locals, giving a 304-byte frame. Locals sit at R13 + n, and sp+0 doubles as the
                // fifth argument word for calls that take one.
                ctx.R13 = r13_0 - 24;
                // Stack locals used below: sp+0 fifth argument, sp+4 index for the current pass,
                // sp+8 entry address, sp+12 counting-loop exit flag, sp+16 product, sp+20 slot
                // counter, sp+24 no-success flag, sp+28 step limit, sp+32 step count, sp+36
                // countdown, sp+40 item count, sp+44 item array, sp+48 stored pointer, sp+52 to
                // sp+80 offsets, sp+84 slot address. The areas at sp+88, sp+104 and sp+120 are
                // passed to calls.
                ctx.R13 = ctx.R13 - 280;
                // R0 on entry is an index into a table of 20-byte records at 0x020FE8C8, and R4
                // keeps the record address for the whole routine. Index 3 gives R4 = 0x020FE8C8 +
                // 60 = 0x020FE904. The record is read as four 4-byte entries followed by fields at
                // +16, +18 and +19.
                ctx.R1 = ctx.R0;
                // This charges for reading the literal word at 0x02044188. The value it holds,
                // 0x0219E1EC, is then used directly as a constant.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044188);
                // R0 gets the address 0x0219E1EC here, not what is stored there. The load a few
                // steps down replaces it with the pointer held at that address.
                ctx.R0 = 0x0219E1EC;
                // R6 = 20 has two uses. It is the record size in the multiply below, and it is the
                // value stored at pointer + 548 after FUN_0206BF14 returns.
                ctx.R6 = 20;
                // R7 = 33 becomes 528 after the shift by 4. It becomes 560 after FUN_0206BF14, and
                // is then replaced by 13 for FUN_020B4BDC.
                ctx.R7 = 33;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204418C);
                ctx.R2 = 0x020FE8C8;
                // The multiply wraps modulo 2^32, as the guest multiply does, and nothing checks
                // for overflow.
                uint result_26 = ctx.R6 * ctx.R1;
                ctx.R1 = result_26;
                // The incoming index is used as it stands. Index 0 gives R4 = 0x020FE8C8 and index
                // 5 gives 0x020FE8C8 + 100 = 0x020FE92C.
                ctx.R4 = ctx.R2 + ctx.R1;
                // R0 becomes the pointer stored at 0x0219E1EC. Every later use reloads it from
                // there, so a change made between uses is seen.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // 33 << 4 = 528, so FUN_0206BF14 gets that pointer + 528 with R1 = 1 and R2 = 181.
                ctx.R7 <<= 4;
                uint arg2_38 = ctx.R0;
                uint arg3_38 = ctx.R7;
                uint result_27 = arg2_38 + arg3_38;
                // C is the unsigned carry: a 32-bit sum is smaller than an operand only when it
                // wrapped. V is signed overflow, where both operands share a sign that the result
                // does not.
                ctx.C = result_27 < arg2_38;
                ctx.V = (int)((arg2_38 ^ result_27) & (arg3_38 ^ result_27)) < 0;
                ctx.R0 = result_27;
                ctx.R1 = 1;
                uint result_28 = 181;
                // This move sets N and Z from the value, as a flag-setting move does. 181 gives N
                // = 0 and Z = 0, while C and V keep the values from the add above.
                ctx.N = (int)result_28 < 0;
                ctx.Z = result_28 == 0;
                ctx.R2 = result_28;
                // Every call here follows the same pattern. It charges the branch and sets R14 to
                // the return address with bit 0 set for Thumb. It then records the call site, runs
                // the callee and checks for an unwind.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14, true);
                // 0x02043E71 is 0x02043E70 with bit 0 set. The callee sees it as a Thumb return
                // address, and the label just after the call sits at 0x02043E70.
                ctx.R14 = 0x02043E71;
                // The address pushed here is the same one later passed to TryResumeAt and matched
                // by TakePendingResume. All three therefore refer to the call site by the same
                // value, 0x02043E70.
                Recomp.PushActiveCall(0x02043E70);
                Funcs.FUN_0206BF14(ctx);
                // PopActiveCall runs before the unwind check. The call record is therefore removed
                // on both the normal path and the unwinding path.
                Recomp.PopActiveCall();
                // If IsUnwinding is set and TryResumeAt refuses this address, the method returns
                // at once and leaves the guest state as it stands. Execution continues past a call
                // only when no unwind is under way or this site is accepted.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043E70))
                {
                    // This early return skips the epilogue. R13 stays 304 bytes below its entry
                    // value, and the six saved words remain on the guest stack for a later resume.
                    return;
                }
                lbl_02043E70:;
                // This block's fetch charge is split between the lines at 02043E60 and 02043E80,
                // because its instructions run from one into the other. Each later block charges
                // the lines it touches in the same way.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043E60, 8, true) + CPUTiming.FetchCycles(0x02043E80, 8, true);
                // R5 keeps the result of FUN_0206BF14 from here to the exit. It is used as the
                // base of 48-byte slots and of the fields at +588 and +636.
                ctx.R5 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044188);
                ctx.R0 = 0x0219E1EC;
                ctx.R2 = 0;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // 528 + 20 = 548. The 20 placed in R6 before the call is written to pointer + 548,
                // then 0 to pointer + 560 (528 + 32).
                ctx.R0 = ctx.R7;
                ctx.R0 = ctx.R0 + 20;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044188);
                ctx.R0 = 0x0219E1EC;
                // R6 = 0 is stored at pointer + 560 just below and also starts the per-entry loop
                // counter. No assignment to R6 occurs between here and 02043ECC, so the calls in
                // between must leave R6 unchanged.
                ctx.R6 = 0;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                uint arg1_105 = ctx.R7;
                uint arg2_105 = 32;
                uint result_29 = arg1_105 + arg2_105;
                ctx.C = result_29 < arg1_105;
                ctx.V = (int)((arg1_105 ^ result_29) & (arg2_105 ^ result_29)) < 0;
                ctx.R7 = result_29;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R7, ctx.R6);
                // FUN_02024700 gets R0 = 8, R1 = 3, R2 = 0. The same call is made again on the
                // exit path, and FUN_02024758 gets 8 and 3.
                ctx.R0 = 8;
                uint result_30 = 3;
                ctx.N = (int)result_30 < 0;
                ctx.Z = result_30 == 0;
                ctx.R1 = result_30;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
                ctx.R14 = 0x02043E91;
                Recomp.PushActiveCall(0x02043E90);
                Funcs.FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043E90))
                {
                    return;
                }
                lbl_02043E90:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043E80, 3, true);
                // FUN_02044420 is called with R0 = 0 here. The exit path calls it with R0 = 1 at
                // 020443DA.
                uint result_31 = 0;
                ctx.N = (int)result_31 < 0;
                ctx.Z = result_31 == 0;
                ctx.R0 = result_31;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044420, true);
                ctx.R14 = 0x02043E97;
                Recomp.PushActiveCall(0x02043E96);
                Funcs.FUN_02044420(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043E96))
                {
                    return;
                }
                lbl_02043E96:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043E80, 3, true);
                // FUN_0205E780 gets R0 = 2 here and R0 = 1 on the exit path at 020443EC.
                uint result_32 = 2;
                ctx.N = (int)result_32 < 0;
                ctx.Z = result_32 == 0;
                ctx.R0 = result_32;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
                ctx.R14 = 0x02043E9D;
                Recomp.PushActiveCall(0x02043E9C);
                Funcs.FUN_0205E780(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043E9C))
                {
                    return;
                }
                lbl_02043E9C:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043E80, 2, true) + CPUTiming.FetchCycles(0x02043EA0, 2, true);
                // R7 = 13 here. If R7 still holds 13 after FUN_0202E01C, then 13 - 14 wraps to
                // 0xFFFFFFFF, which FUN_0202DD10 receives as R1.
                ctx.R0 = 13;
                // The same 13 is both the argument in R0 and the value in R7. R7 is next read at
                // 02043EB8, after FUN_020B4BDC, FUN_02075834 and FUN_0202E01C have run, with no
                // reload. Those calls must therefore leave R7 as it was.
                uint result_33 = 13;
                ctx.N = (int)result_33 < 0;
                ctx.Z = result_33 == 0;
                ctx.R7 = result_33;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDC, true);
                ctx.R14 = 0x02043EA5;
                Recomp.PushActiveCall(0x02043EA4);
                Funcs.FUN_020B4BDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043EA4))
                {
                    return;
                }
                lbl_02043EA4:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EA0, 3, true);
                // The result of FUN_020B4BDC is kept at sp+48 and used as an address. Words are
                // stored at it, and per-entry halfwords go at +4 onward.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 48, ctx.R0);
                // FUN_02075834 is entered with R0 still holding the FUN_020B4BDC result, because
                // the store to sp+48 does not change R0. No other register is set for this call.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
                ctx.R14 = 0x02043EAB;
                Recomp.PushActiveCall(0x02043EAA);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043EAA))
                {
                    return;
                }
                lbl_02043EAA:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EA0, 7, true);
                // R1 is reloaded from sp+48 after the call rather than kept in a register. Under
                // the ARM calling convention, R0 to R3 are not preserved across calls.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48);
                // R2 = 0 is the third argument to FUN_0202E01C. Neither the store through R1 nor
                // the literal load below changes R2.
                uint result_35 = 0;
                ctx.N = (int)result_35 < 0;
                ctx.Z = result_35 == 0;
                ctx.R2 = result_35;
                // The result of FUN_02075834 is stored through the pointer at sp+48. The same
                // store is made after the second call to FUN_02075834 at 02044206.
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044190);
                ctx.R1 = 0x020FDA7E;
                // The area at sp+120 is prepared by FUN_0202E01C with R1 = 0x020FDA7E. The same
                // area then goes to FUN_0202DD10, FUN_0202E0AC and, after the entry loop,
                // FUN_0202E040.
                ctx.R0 = ctx.R13 + 120;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
                ctx.R14 = 0x02043EB9;
                Recomp.PushActiveCall(0x02043EB8);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043EB8))
                {
                    return;
                }
                lbl_02043EB8:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EA0, 4, true) + CPUTiming.FetchCycles(0x02043EC0, 1, true);
                ctx.R7 = ctx.R7 - 14;
                ctx.R0 = ctx.R13 + 120;
                uint arg1_165 = ctx.R7;
                uint arg2_165 = 0;
                // Adding 0 copies R7 into R1 while setting all four flags. C and V always come out
                // 0 here. N is set in the usual case where R7 is 13 and the result is 0xFFFFFFFF.
                uint result_36 = arg1_165 + arg2_165;
                ctx.N = (int)result_36 < 0;
                ctx.Z = result_36 == 0;
                ctx.C = result_36 < arg1_165;
                ctx.V = (int)((arg1_165 ^ result_36) & (arg2_165 ^ result_36)) < 0;
                ctx.R1 = result_36;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
                ctx.R14 = 0x02043EC3;
                Recomp.PushActiveCall(0x02043EC2);
                Funcs.FUN_0202DD10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043EC2))
                {
                    return;
                }
                lbl_02043EC2:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EC0, 4, true);
                // sp+44 keeps the result of FUN_0202DD10, read as the address of 4-byte items.
                // sp+40 keeps the result of FUN_0202E0AC, read as the item count. Both are read on
                // every search below.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 44, ctx.R0);
                ctx.R0 = ctx.R13 + 120;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
                ctx.R14 = 0x02043ECB;
                Recomp.PushActiveCall(0x02043ECA);
                Funcs.FUN_0202E0AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043ECA))
                {
                    return;
                }
                lbl_02043ECA:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EC0, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 40, ctx.R0);
                // This is the per-entry loop, with R6 running 0 to 3 over the record's four 4-byte
                // entries. Each entry is read as an unsigned halfword at +0 and signed bytes at +2
                // and +3.
                lbl_02043ECC:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EC0, 5, true);
                // Loop heads are block entries too, so scheduled events still run between
                // iterations.
                Recomp.NoteBlock(ctx, 0x02043ECC);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02043ECC);
                }
                // R7 = R6 * 4 is the entry's byte offset in the record. Entry 3 is at +12, so the
                // four entries fill bytes 0 to 15, and the fields at +16 to +19 follow them.
                uint result_40 = ctx.R6 << 2;
                ctx.N = (int)result_40 < 0;
                ctx.Z = result_40 == 0;
                // For a left shift by 2, the carry is the last bit shifted out, which is bit 30 of
                // the original R6. For counter values 0 to 3 it is always 0.
                ctx.C = (ctx.R6 & 0x40000000) != 0;
                ctx.R7 = result_40;
                // The halfword key of entry R6 goes to FUN_0203C8C0, which is given the area at
                // sp+104. The word at sp+108 is read from that area further on.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R7);
                // The same sp+104 area is passed for every entry. The word at sp+108 is read later
                // in the same pass, before the next pass calls FUN_0203C8C0 with this area again.
                ctx.R0 = ctx.R13 + 104;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
                ctx.R14 = 0x02043ED7;
                Recomp.PushActiveCall(0x02043ED6);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043ED6))
                {
                    return;
                }
                lbl_02043ED6:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EC0, 5, true);
                // The key is read again from memory after the call rather than reused from R1.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R7);
                ctx.R3 = 0;
                ctx.R2 = 0;
                // Search state is set here: R12 holds the key, R2 the index, and R3 the default 0.
                // R3 stays 0 when no item matches or the count is 0 or negative.
                ctx.R12 = ctx.R0;
                // The jump goes to the loop test at 02043EF6 first. With a count of 0 at sp+40, no
                // item is ever read from [sp+44], and R3 stays 0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02043EF6, true);
                goto lbl_02043EF6;
                // This is a linear search over 4-byte items at [sp+44]. The first item whose
                // halfword equals the key wins, and R3 takes the signed halfword at offset 2 of
                // that item. Duplicates after the first match are never reached.
                lbl_02043EE0:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EE0, 7, true);
                // The search body is a block entry, so due events run between items. A long item
                // list is therefore not run as one unbroken stretch of the schedule.
                Recomp.NoteBlock(ctx, 0x02043EE0);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02043EE0);
                }
                // The array address is reloaded from sp+44 on every iteration. Within the body, R0
                // is reused for the key copy and later for the count, so the address cannot stay
                // in R0.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44);
                ctx.R1 = ctx.R2 << 2;
                // R7 is overwritten with the item address here. The entry offset it held before is
                // therefore rebuilt from R6 at 02043EFC rather than reused.
                ctx.R7 = ctx.R0 + ctx.R1;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
                ctx.R0 = ctx.R12;
                // The difference only feeds Z. For example, a key of 0x0012 against an item
                // halfword of 0x0012 gives 0 and ends the search at that item.
                uint result_46 = ctx.R0 - ctx.R1;
                ctx.Z = result_46 == 0;
                // Only Z is produced here because the test is plain equality.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02043EF4, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EE0, 3, true);
                    ctx.R0 = 2;
                    // SignedHalfword sign-extends. An item value of 0xFFF6 gives R3 = 0xFFFFFFF6
                    // (-10), and the halfword store at 02043EFC truncates it back to 0xFFF6.
                    ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R7 + ctx.R0);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02043EFC, true);
                    goto lbl_02043EFC;
                }
                lbl_02043EF4:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EE0, 1, true);
                // R2 counts items, and each item is 4 bytes. For example, item 5 is read at
                // [sp+44] + 20.
                ctx.R2 += 1;
                lbl_02043EF6:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EE0, 3, true);
                // The count is read from sp+40 on every test rather than kept, because R0 is
                // reused for the array address and the key inside the body.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40);
                uint arg1_226 = ctx.R2;
                uint arg2_219 = ctx.R0;
                uint result_47 = arg1_226 - arg2_219;
                ctx.N = (int)result_47 < 0;
                // For a subtraction, V is set when the operands differ in sign and the result's
                // sign differs from the first operand. N != V is then signed less-than.
                ctx.V = (int)((arg1_226 ^ arg2_219) & (arg1_226 ^ result_47)) < 0;
                // Because the compare is signed, a count at sp+40 that reads as negative ends the
                // search before the first item.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02043EE0, true);
                    goto lbl_02043EE0;
                }
                // The found value, or 0, is stored as a halfword at [sp+48] + 4 + R6 * 2. Entries
                // 0 to 3 land at +4, +6, +8 and +10.
                lbl_02043EFC:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043EE0, 2, true) + CPUTiming.FetchCycles(0x02043F00, 16, true) + CPUTiming.FetchCycles(0x02043F20, 4, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48);
                ctx.R1 = ctx.R6 << 1;
                ctx.R0 = ctx.R0 + ctx.R1;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 4, (ushort)ctx.R3);
                ctx.R2 = ctx.R6 << 2;
                // R0 becomes the entry address R4 + R6 * 4. It stays in R0 for both signed-byte
                // reads below, at entry +2 and entry +3.
                ctx.R0 = ctx.R4 + ctx.R2;
                ctx.R1 = 48;
                // The slot for entry R6 is R5 + R6 * 48, and its fields +32, +36, +40 and +44 are
                // written. For R6 = 2 the slot starts at R5 + 96.
                uint result_54 = ctx.R6 * ctx.R1;
                ctx.R1 = result_54;
                // Field +32 gets the entry's unsigned halfword key, which is the same value the
                // search above looked for.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R2);
                ctx.R1 = ctx.R5 + ctx.R1;
                // R7 = 2 is first the byte offset for entry +2. Unless it is cleared below, it is
                // then the value written to field +44.
                ctx.R7 = 2;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 32, ctx.R2);
                // Field +36 gets the signed byte at entry +2 times the word at sp+108, wrapped to
                // 32 bits. For example, -3 * 40 gives 0xFFFFFF88.
                ctx.R3 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R7);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 108);
                uint result_55 = ctx.R3 * ctx.R2;
                ctx.R2 = result_55;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 36, ctx.R2);
                // Field +40 is set to 1 for every slot in this loop. The success path at 020441DA
                // later sets it to 0 for the chosen slot, and the path from 02044372 sets it back
                // to 1.
                ctx.R2 = 1;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 40, ctx.R2);
                // Field +44 is 2, unless the signed byte at entry +3 is zero, in which case it is
                // 0.
                ctx.R2 = 3;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R2);
                uint arg1_278 = ctx.R0;
                ctx.Z = arg1_278 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02043F2A, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F20, 1, true);
                    ctx.R7 = 0;
                }
                lbl_02043F2A:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F20, 4, true);
                // R6 is incremented before the signed test against 4, so the body runs exactly
                // four times.
                ctx.R6 += 1;
                // Field +44 is written before the counter test. The fourth pass therefore still
                // stores its value before the loop ends.
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 44, ctx.R7);
                uint arg1_297 = ctx.R6;
                uint arg2_290 = 4;
                uint result_58 = arg1_297 - arg2_290;
                ctx.N = (int)result_58 < 0;
                ctx.Z = result_58 == 0;
                ctx.C = arg1_297 >= arg2_290;
                ctx.V = (int)((arg1_297 ^ arg2_290) & (arg1_297 ^ result_58)) < 0;
                // When the pass for entry 3 finishes, R6 = 4 gives 4 - 4 = 0 with N = V = 0, so
                // the loop ends. After entries 0 to 2, R6 is 1, 2 or 3, which gives a negative
                // difference and another pass.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02043ECC, true);
                    goto lbl_02043ECC;
                }
                // The item array at sp+44 goes to FUN_02026CE8 only after all four searches have
                // read it.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F20, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
                ctx.R14 = 0x02043F39;
                Recomp.PushActiveCall(0x02043F38);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043F38))
                {
                    return;
                }
                lbl_02043F38:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F20, 3, true);
                // FUN_0202E040 is the last call that receives the sp+120 area. Nothing after this
                // point reads or passes that area.
                ctx.R0 = ctx.R13 + 120;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x02043F3F;
                Recomp.PushActiveCall(0x02043F3E);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043F3E))
                {
                    return;
                }
                lbl_02043F3E:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F20, 1, true) + CPUTiming.FetchCycles(0x02043F40, 11, true);
                // 147 << 2 = 588. The halfword of entry 0 goes to R5 + 588 and its signed byte +2
                // to R5 + 636 (588 + 48). The main loop and the block at 020441B8 write the same
                // two fields later.
                ctx.R6 = 147;
                // The halfword at record +0 is entry 0's key. It is the same value that the loop
                // wrote to slot 0's field +32.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4);
                ctx.R6 <<= 2;
                ctx.R7 = 2;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R6, ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R7);
                uint arg1_355 = ctx.R0;
                uint arg2_348 = 48;
                uint result_61 = arg1_355 + arg2_348;
                ctx.C = result_61 < arg1_355;
                ctx.V = (int)((arg1_355 ^ result_61) & (arg2_348 ^ result_61)) < 0;
                ctx.R0 = result_61;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                // FUN_020B4C30 is called with R0 = 0 here and with R0 = 1 at 02044210, once a slot
                // has succeeded.
                uint result_62 = 0;
                ctx.N = (int)result_62 < 0;
                ctx.Z = result_62 == 0;
                ctx.R0 = result_62;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30, true);
                ctx.R14 = 0x02043F57;
                Recomp.PushActiveCall(0x02043F56);
                Funcs.FUN_020B4C30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043F56))
                {
                    return;
                }
                lbl_02043F56:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F40, 5, true) + CPUTiming.FetchCycles(0x02043F60, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044188);
                ctx.R0 = 0x0219E1EC;
                // 588 - 60 = 528, so FUN_0206A638 gets the pointer from 0x0219E1EC + 528 with R1 =
                // 1.
                ctx.R6 = ctx.R6 - 60;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // Every call to FUN_0206A638 in this routine passes pointer + 528 with R1 = 1. The
                // other two calls are at 02043FCC and 0204428A.
                ctx.R1 = 1;
                uint arg1_407 = ctx.R0;
                uint arg2_400 = ctx.R6;
                uint result_63 = arg1_407 + arg2_400;
                ctx.N = (int)result_63 < 0;
                ctx.Z = result_63 == 0;
                ctx.C = result_63 < arg1_407;
                ctx.V = (int)((arg1_407 ^ result_63) & (arg2_400 ^ result_63)) < 0;
                ctx.R0 = result_63;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
                ctx.R14 = 0x02043F65;
                Recomp.PushActiveCall(0x02043F64);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043F64))
                {
                    return;
                }
                lbl_02043F64:;
                // This sets bit 1 of the byte at 0x021324D0 + 4, using the 2 still in R7. The
                // read-OR-write keeps the byte's other bits.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F60, 7, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044194);
                ctx.R0 = 0x021324D0;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 4);
                ctx.R1 = ctx.R1 | ctx.R7;
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 4, (byte)ctx.R1);
                // R0 = 0 is the only argument register this method sets for FUN_0205C7B4.
                uint result_65 = 0;
                ctx.N = (int)result_65 < 0;
                ctx.Z = result_65 == 0;
                ctx.R0 = result_65;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
                ctx.R14 = 0x02043F73;
                Recomp.PushActiveCall(0x02043F72);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043F72))
                {
                    return;
                }
                lbl_02043F72:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F60, 3, true);
                // FUN_02034920 always takes its argument in R0. Across this routine the values are
                // 8 and 40 here, then 30, 3, 100 and 7 later on.
                uint result_66 = 8;
                ctx.N = (int)result_66 < 0;
                ctx.Z = result_66 == 0;
                ctx.R0 = result_66;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
                ctx.R14 = 0x02043F79;
                Recomp.PushActiveCall(0x02043F78);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043F78))
                {
                    return;
                }
                lbl_02043F78:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F60, 4, true);
                // R7 = FUN_02034920(8) + 1. No assignment in this method changes R7 before the
                // counting loop stores it at pointer + 564 and steps it.
                uint arg1_502 = ctx.R0;
                uint arg2_494 = 1;
                // Adding 1 turns the result into R7. A result of 0 gives R7 = 1, and a result of 7
                // gives R7 = 8.
                uint result_68 = arg1_502 + arg2_494;
                ctx.C = result_68 < arg1_502;
                ctx.V = (int)((arg1_502 ^ result_68) & (arg2_494 ^ result_68)) < 0;
                ctx.R7 = result_68;
                uint result_69 = 40;
                ctx.N = (int)result_69 < 0;
                ctx.Z = result_69 == 0;
                ctx.R0 = result_69;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
                ctx.R14 = 0x02043F81;
                Recomp.PushActiveCall(0x02043F80);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043F80))
                {
                    return;
                }
                lbl_02043F80:;
                // Shared words are reset here: 0x021A4820 = 0, 0x020FCDEC + 32 = 0, 0x021A4868 =
                // 116, 0x021A4838 = 16 and 0x021A4870 = 0. The two change-detection words start
                // equal, so unless a call changes them, the first pass copies nothing.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043F80, 16, true) + CPUTiming.FetchCycles(0x02043FA0, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044198);
                ctx.R1 = 0x021A4820;
                ctx.R0 = 0;
                // 0x021A4820 = 0 makes entry 0 the current index, and the copy at 0x020FCDEC + 32
                // also becomes 0. Entry 0's fields were already written to R5 + 588 and R5 + 636
                // at 02043F3E, so they match.
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204419C);
                ctx.R1 = 0x020FCDEC;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 32, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020441A0);
                ctx.R0 = 0x021A4868;
                ctx.R1 = 116;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020441A4);
                ctx.R0 = 0x021A4838;
                ctx.R1 = 16;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020441A8);
                ctx.R1 = 0x021A4870;
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = 8;
                uint result_73 = 3;
                ctx.N = (int)result_73 < 0;
                ctx.Z = result_73 == 0;
                ctx.R1 = result_73;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
                ctx.R14 = 0x02043FA5;
                Recomp.PushActiveCall(0x02043FA4);
                Funcs.FUN_02024758(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043FA4))
                {
                    return;
                }
                // Control reaches this point first from above. It comes back when FUN_0203C2F8
                // returns 1 near the end, and the setup from here is then repeated.
                lbl_02043FA4:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043FA0, 14, true) + CPUTiming.FetchCycles(0x02043FC0, 6, true);
                Recomp.NoteBlock(ctx, 0x02043FA4);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02043FA4);
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044188);
                ctx.R1 = 0x0219E1EC;
                ctx.R0 = 0;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                // 35 << 4 = 560 is stored at sp+68 as the base for the offsets below. The words at
                // pointer + 560 and pointer + 568 are cleared, and pointer + 528 goes to
                // FUN_0206A638 with R1 = 1.
                ctx.R1 = 35;
                ctx.R1 <<= 4;
                // sp+68 = 560 is stored first. The next two offsets are then formed from it after
                // R1 has been reused for the pointer.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 68, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044188);
                ctx.R1 = 0x0219E1EC;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68);
                ctx.R1 = ctx.R1 + 8;
                // Pointer + 568 gets 0 here. After the counting loop, the R7 = 1 branch sets it to
                // 1, since 0x8E << 2 = 568.
                NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044188);
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68);
                ctx.R0 = ctx.R0 - 32;
                uint arg1_552 = ctx.R1;
                uint arg2_545 = ctx.R0;
                uint result_75 = arg1_552 + arg2_545;
                ctx.C = result_75 < arg1_552;
                ctx.V = (int)((arg1_552 ^ result_75) & (arg2_545 ^ result_75)) < 0;
                ctx.R0 = result_75;
                uint result_76 = 1;
                ctx.N = (int)result_76 < 0;
                ctx.Z = result_76 == 0;
                ctx.R1 = result_76;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
                ctx.R14 = 0x02043FCD;
                Recomp.PushActiveCall(0x02043FCC);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043FCC))
                {
                    return;
                }
                lbl_02043FCC:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043FC0, 2, true);
                // This method places nothing in R0 to R3 for FUN_020249A8. Those registers keep
                // whatever FUN_0206A638 left in them.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x02043FD1;
                Recomp.PushActiveCall(0x02043FD0);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02043FD0))
                {
                    return;
                }
                lbl_02043FD0:;
                // Offsets kept on the stack are all derived from 560: sp+60 = 305, sp+56 = 336,
                // sp+52 = 333 (304 + 29), sp+76 = 598, sp+72 = 588 and sp+68 = 636.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02043FC0, 8, true) + CPUTiming.FetchCycles(0x02043FE0, 16, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 60, ctx.R0);
                ctx.R0 = ctx.R0 - 255;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 60, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 56, ctx.R0);
                ctx.R0 = ctx.R0 - 224;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 56, ctx.R0);
                ctx.R0 = 19;
                ctx.R0 <<= 4;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 52, ctx.R0);
                ctx.R0 = ctx.R0 + 29;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 52, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 76, ctx.R0);
                ctx.R0 = ctx.R0 + 38;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 76, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 72, ctx.R0);
                ctx.R0 = ctx.R0 + 28;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 72, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68);
                uint arg1_672 = ctx.R0;
                uint arg2_661 = 76;
                uint result_81 = arg1_672 + arg2_661;
                ctx.N = (int)result_81 < 0;
                ctx.Z = result_81 == 0;
                ctx.C = result_81 < arg1_672;
                ctx.V = (int)((arg1_672 ^ result_81) & (arg2_661 ^ result_81)) < 0;
                ctx.R0 = result_81;
                // After this store, sp+68 holds 636, not 560. Code after the main loop rebuilds
                // 560 from 35 << 4 instead of reading sp+68.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 68, ctx.R0);
                // This is the main loop head. Each pass runs FUN_02085FFC, refreshes the two entry
                // fields in R5 if the index changed, then acts on the flag bits at 0x0212919A.
                lbl_02044000:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044000, 2, true);
                Recomp.NoteBlock(ctx, 0x02044000);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02044000);
                }
                // FUN_02085FFC runs before 0x021A4820 is compared with its copy. Any change it
                // makes to the index is therefore picked up in the same pass.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02085FFC, true);
                ctx.R14 = 0x02044005;
                Recomp.PushActiveCall(0x02044004);
                Funcs.FUN_02085FFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044004))
                {
                    return;
                }
                lbl_02044004:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044000, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044198);
                ctx.R0 = 0x021A4820;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204419C);
                ctx.R0 = 0x020FCDEC;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 32);
                // 0x021A4820 holds the current index and 0x020FCDEC + 32 the last index copied.
                // Only when they differ are entry [index]'s fields copied to R5 + 588 and R5 +
                // 636, and then the copy is updated.
                uint arg1_742 = ctx.R1;
                uint arg2_735 = ctx.R0;
                uint result_86 = arg1_742 - arg2_735;
                ctx.Z = result_86 == 0;
                ctx.V = (int)((arg1_742 ^ arg2_735) & (arg1_742 ^ result_86)) < 0;
                // Z set means the index has not changed since the last copy. For example, both
                // words holding 2 gives 0, and control goes straight to the flag test.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044030, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044000, 8, true) + CPUTiming.FetchCycles(0x02044020, 8, true);
                    // Index 2 gives entry address R4 + 8. Its halfword goes to R5 + [sp+72] and
                    // its signed byte +2 to R5 + [sp+68].
                    ctx.R0 = ctx.R1 << 2;
                    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R0);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 72);
                    NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044198);
                    ctx.R0 = 0x021A4820;
                    // The index is read from 0x021A4820 again rather than kept from the first
                    // read. R1 and R0 were reused for the halfword and the offset in between.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    ctx.R0 = ctx.R0 << 2;
                    uint arg1_818 = ctx.R4;
                    uint arg2_811 = ctx.R0;
                    uint result_89 = arg1_818 + arg2_811;
                    ctx.V = (int)((arg1_818 ^ result_89) & (arg2_811 ^ result_89)) < 0;
                    ctx.R1 = result_89;
                    ctx.R0 = 2;
                    ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68);
                    NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044198);
                    ctx.R0 = 0x021A4820;
                    // The copy at 0x020FCDEC + 32 takes a fresh read of 0x021A4820. The stored
                    // value is therefore the index as it stands at this point.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204419C);
                    ctx.R0 = 0x020FCDEC;
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 32, ctx.R1);
                }
                // Bit 1 (value 2) of the halfword at 0x0212919A is tested first, so it takes
                // precedence over bit 0.
                lbl_02044030:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044020, 7, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020441AC);
                ctx.R0 = 0x0212919A;
                ctx.R1 = 2;
                // This one read of 0x0212919A feeds both bit tests of the pass. The two bits are
                // therefore judged from the same snapshot of the halfword.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 & ctx.R0;
                // The shift pair keeps the low 16 bits. After the AND with 2, the value is either
                // 0 or 2.
                ctx.R1 = ctx.R1 << 16;
                uint result_96 = ctx.R1 >> 16;
                ctx.Z = result_96 == 0;
                // For a logical right shift by 16, the carry is the last bit shifted out, which is
                // bit 15 of the shifted value. After the AND with 2 it is always 0.
                ctx.C = (ctx.R1 & 0x00008000) != 0;
                ctx.R1 = result_96;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204404E, true);
                    goto lbl_0204404E;
                }
                // With bit 1 set, FUN_020CCAA0(40, 0, 0, 16) is called with 0 at sp+0. Control
                // then goes straight to the exit path at 020443B4.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044020, 1, true) + CPUTiming.FetchCycles(0x02044040, 6, true);
                ctx.R1 = 0;
                ctx.R0 = 40;
                ctx.R2 = 0;
                uint result_99 = 16;
                ctx.N = (int)result_99 < 0;
                ctx.Z = result_99 == 0;
                ctx.R3 = result_99;
                // R1 = 0 is the second argument to FUN_020CCAA0. Through this store it is also the
                // fifth argument at sp+0.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x0204404D;
                Recomp.PushActiveCall(0x0204404C);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204404C))
                {
                    return;
                }
                lbl_0204404C:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044040, 1, true);
                // This is the only way out of the main loop that skips the counting loop and
                // FUN_0203C2F8. Every other exit from the loop goes through 0204424E.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020443B4, true);
                goto lbl_020443B4;
                // R0 still holds the halfword read at 0x0212919A. With bit 0 clear the pass does
                // nothing more: it calls FUN_020249A8 and loops.
                lbl_0204404E:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044040, 5, true);
                ctx.R1 = 1;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint result_100 = ctx.R0 >> 16;
                ctx.N = (int)result_100 < 0;
                ctx.Z = result_100 == 0;
                ctx.C = (ctx.R0 & 0x00008000) != 0;
                ctx.R0 = result_100;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204405A, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044040, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044248, true);
                    goto lbl_02044248;
                }
                // With bit 0 set, the current index is saved at sp+4 for the rest of the pass. An
                // entry whose signed byte +3 equals 1 only gets FUN_020CCAA0(0x29, 0, 0, 16), and
                // the pass ends.
                lbl_0204405A:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044040, 3, true) + CPUTiming.FetchCycles(0x02044060, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044198);
                ctx.R0 = 0x021A4820;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R0 << 2;
                ctx.R1 = ctx.R4 + ctx.R0;
                ctx.R0 = 3;
                // The signed byte at entry +3 is the same field that set slot field +44 to 0 or 2.
                // Here only the value 1 is treated specially.
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                uint arg1_864 = ctx.R0;
                uint arg2_857 = 1;
                uint result_103 = arg1_864 - arg2_857;
                ctx.Z = result_103 == 0;
                ctx.C = arg1_864 >= arg2_857;
                ctx.V = (int)((arg1_864 ^ arg2_857) & (arg1_864 ^ result_103)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204407E, true);
                    goto lbl_0204407E;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044060, 8, true);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x29;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint result_105 = 16;
                ctx.N = (int)result_105 < 0;
                ctx.Z = result_105 == 0;
                ctx.R3 = result_105;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x0204407D;
                Recomp.PushActiveCall(0x0204407C);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204407C))
                {
                    return;
                }
                lbl_0204407C:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044060, 1, true);
                // Every bit-0 pass that does not reach 020441B8 ends at 02044248, either directly
                // or through 020440E4. FUN_020249A8 therefore runs before the next poll.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044248, true);
                goto lbl_02044248;
                // FUN_020C9EE4 is called with (25, 0). A nonzero result leads to
                // FUN_020CCAA0(0x29, ...) and then FUN_02079510(333 from sp+52), and the pass
                // ends.
                lbl_0204407E:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044060, 1, true) + CPUTiming.FetchCycles(0x02044080, 3, true);
                // FUN_020C9EE4 gets R0 = 25 and R1 = 0. Only whether its result is zero decides
                // the path below.
                ctx.R0 = 25;
                uint result_107 = 0;
                ctx.N = (int)result_107 < 0;
                ctx.Z = result_107 == 0;
                ctx.R1 = result_107;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
                ctx.R14 = 0x02044087;
                Recomp.PushActiveCall(0x02044086);
                Funcs.FUN_020C9EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044086))
                {
                    return;
                }
                lbl_02044086:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044080, 2, true);
                uint arg1_921 = ctx.R0;
                uint arg2_914 = 0;
                uint result_110 = arg1_921 - arg2_914;
                ctx.Z = result_110 == 0;
                ctx.C = arg1_921 >= arg2_914;
                ctx.V = (int)((arg1_921 ^ arg2_914) & (arg1_921 ^ result_110)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020440A2, true);
                    goto lbl_020440A2;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044080, 8, true);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x29;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint result_112 = 16;
                ctx.N = (int)result_112 < 0;
                ctx.Z = result_112 == 0;
                ctx.R3 = result_112;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x0204409B;
                Recomp.PushActiveCall(0x0204409A);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204409A))
                {
                    return;
                }
                lbl_0204409A:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044080, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02079510, true);
                ctx.R14 = 0x020440A1;
                Recomp.PushActiveCall(0x020440A0);
                Funcs.FUN_02079510(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020440A0))
                {
                    return;
                }
                lbl_020440A0:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440A0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044248, true);
                goto lbl_02044248;
                // On a zero result, R6 becomes the address of entry [index] for the rest of the
                // pass. Its halfword and sp+88 go to FUN_0203C8C0. The result of FUN_020750A0 goes
                // to FUN_02025A28 with R0 = 10.
                lbl_020440A2:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440A0, 7, true);
                // The index is read from sp+4, not from 0x021A4820. A change made by FUN_020C9EE4
                // since 0204405A therefore does not move this pass to another entry.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                ctx.R1 = ctx.R0 << 2;
                uint arg1_968 = ctx.R4;
                uint arg2_960 = ctx.R1;
                uint result_114 = arg1_968 + arg2_960;
                ctx.N = (int)result_114 < 0;
                ctx.Z = result_114 == 0;
                ctx.C = result_114 < arg1_968;
                ctx.V = (int)((arg1_968 ^ result_114) & (arg2_960 ^ result_114)) < 0;
                ctx.R6 = result_114;
                // The halfword is read through R4 + R1, which is the same address now held in R6.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R1);
                // This pass uses the area at sp+88, separate from the sp+104 area of the setup
                // loop. The byte at sp+90 and the word at sp+92 are read from it later in the
                // pass.
                ctx.R0 = ctx.R13 + 88;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
                ctx.R14 = 0x020440B1;
                Recomp.PushActiveCall(0x020440B0);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020440B0))
                {
                    return;
                }
                lbl_020440B0:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440A0, 3, true);
                // FUN_020750A0 receives the same sp+88 area, after FUN_0203C8C0 has been called
                // with it.
                ctx.R0 = ctx.R13 + 88;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020750A0, true);
                ctx.R14 = 0x020440B7;
                Recomp.PushActiveCall(0x020440B6);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020440B6))
                {
                    return;
                }
                lbl_020440B6:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440A0, 4, true);
                uint arg1_1018 = ctx.R0;
                uint arg2_1011 = 0;
                // Adding 0 copies the FUN_020750A0 result into R1 for FUN_02025A28. C and V always
                // come out 0.
                uint result_115 = arg1_1018 + arg2_1011;
                ctx.C = result_115 < arg1_1018;
                ctx.V = (int)((arg1_1018 ^ result_115) & (arg2_1011 ^ result_115)) < 0;
                ctx.R1 = result_115;
                uint result_116 = 10;
                ctx.N = (int)result_116 < 0;
                ctx.Z = result_116 == 0;
                ctx.R0 = result_116;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
                ctx.R14 = 0x020440BF;
                Recomp.PushActiveCall(0x020440BE);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020440BE))
                {
                    return;
                }
                lbl_020440BE:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440A0, 1, true) + CPUTiming.FetchCycles(0x020440C0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D358, true);
                ctx.R14 = 0x020440C3;
                Recomp.PushActiveCall(0x020440C2);
                Funcs.FUN_0203D358(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020440C2))
                {
                    return;
                }
                // A nonzero result from FUN_0203D358 skips the FUN_020CCAA0 branch below.
                lbl_020440C2:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440C0, 2, true);
                uint arg1_1105 = ctx.R0;
                ctx.Z = arg1_1105 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020440EA, true);
                    goto lbl_020440EA;
                }
                // sp+84 + 6 = sp+90, which is 2 bytes into the area at sp+88. The test is
                // unsigned, so values of 10 and up take the branch and 0xFF counts as 255.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440C0, 4, true);
                ctx.R0 = ctx.R13 + 84;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 6);
                uint arg1_1129 = ctx.R0;
                uint arg2_1122 = 10;
                uint result_118 = arg1_1129 - arg2_1122;
                ctx.C = arg1_1129 >= arg2_1122;
                ctx.V = (int)((arg1_1129 ^ arg2_1122) & (arg1_1129 ^ result_118)) < 0;
                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020440EA, true);
                    goto lbl_020440EA;
                }
                // This point is reached only when FUN_0203D358 returned 0 and the byte at sp+90 is
                // at least 10. The path calls FUN_020CCAA0(0x29, 0, 0, 16) and then
                // FUN_0205CEA8(0, 304).
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440C0, 8, true);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x29;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint result_120 = 16;
                ctx.N = (int)result_120 < 0;
                ctx.Z = result_120 == 0;
                ctx.R3 = result_120;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x020440DF;
                Recomp.PushActiveCall(0x020440DE);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020440DE))
                {
                    return;
                }
                lbl_020440DE:;
                // 19 << 4 = 304. FUN_0205CEA8 at 020440E4 always gets R0 = 0, with R1 = 304, 336
                // or 305 depending on which path reached it.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440C0, 1, true) + CPUTiming.FetchCycles(0x020440E0, 2, true);
                ctx.R1 = 19;
                ctx.R0 = 0;
                uint result_121 = ctx.R1 << 4;
                ctx.N = (int)result_121 < 0;
                ctx.Z = result_121 == 0;
                // For a left shift by 4, the carry is bit 28 of the original value. For 19 it is
                // 0.
                ctx.C = (ctx.R1 & 0x10000000) != 0;
                ctx.R1 = result_121;
                // This is the shared tail: FUN_0205CEA8, then the loop tail at 02044248. It is
                // also a block entry, so due events run first.
                lbl_020440E4:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440E0, 2, true);
                Recomp.NoteBlock(ctx, 0x020440E4);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020440E4);
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
                ctx.R14 = 0x020440E9;
                Recomp.PushActiveCall(0x020440E8);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020440E8))
                {
                    return;
                }
                lbl_020440E8:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440E0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044248, true);
                // Every path through 020440E4 is followed by the loop tail. The main loop
                // therefore continues after FUN_0205CEA8.
                goto lbl_02044248;
                // This repeats the byte test on sp+90 with the opposite outcome. Values below 10
                // go to FUN_02075C14 at 02044144; 10 and up scan four slots.
                lbl_020440EA:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440E0, 4, true);
                ctx.R0 = ctx.R13 + 84;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 6);
                uint arg1_1245 = ctx.R0;
                uint arg2_1238 = 10;
                uint result_125 = arg1_1245 - arg2_1238;
                ctx.C = arg1_1245 >= arg2_1238;
                ctx.V = (int)((arg1_1245 ^ arg2_1238) & (arg1_1245 ^ result_125)) < 0;
                // No call runs between the two reads of sp+90. Coming from a zero FUN_0203D358
                // result, the byte is always below 10 here, so only a nonzero result can lead to
                // the slot scan.
                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044144, true);
                    goto lbl_02044144;
                }
                // sp+24 starts at 1 and is cleared only when a slot succeeds. R0 = 0 reaches
                // sp+20, the slot counter, through the store at 02044134.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440E0, 4, true);
                ctx.R0 = 1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R0);
                ctx.R0 = 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044134, true);
                goto lbl_02044134;
                // This scans slots with counter 0 to 3. A signed byte of -1 in the table at
                // 0x0219F804 is skipped.
                lbl_020440FA:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020440E0, 3, true) + CPUTiming.FetchCycles(0x02044100, 4, true);
                // The slot scan head is a block entry, so due events are handled between slots as
                // well.
                Recomp.NoteBlock(ctx, 0x020440FA);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020440FA);
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020441B0);
                // The counter from sp+20 indexes the byte table at 0x0219F804 directly. Counters 0
                // to 3 read its first four bytes.
                ctx.R1 = 0x0219F804;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20);
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R1 = 0;
                // ~0 = 0xFFFFFFFF, so the compare matches the sign-extended byte 0xFF.
                ctx.R1 = ~ctx.R1;
                uint result_132 = ctx.R0 - ctx.R1;
                ctx.Z = result_132 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044130, true);
                    goto lbl_02044130;
                }
                // For a slot byte b, sp+84 = 0x021A1B8C + b * 598, using the 598 from sp+76; b = 2
                // gives 0x021A2038. FUN_02076284 then gets R0 = sp+84, R1 = the entry halfword, R2
                // = 1, R3 = 0 and 0 at sp+0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044100, 12, true) + CPUTiming.FetchCycles(0x02044120, 1, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 76);
                ctx.R2 = 1;
                // The slot byte is signed. For example, -2 gives -1196, which places the address
                // below the base at 0x021A16E0.
                uint result_134 = ctx.R0 * ctx.R1;
                ctx.R1 = result_134;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020441B4);
                ctx.R0 = 0x021A1B8C;
                // R3 = 0 and R2 = 1 are set here. R0 and R1 are replaced just before the call.
                ctx.R3 = 0;
                uint arg1_1359 = ctx.R0;
                uint arg2_1352 = ctx.R1;
                uint result_135 = arg1_1359 + arg2_1352;
                ctx.C = result_135 < arg1_1359;
                ctx.V = (int)((arg1_1359 ^ result_135) & (arg2_1352 ^ result_135)) < 0;
                ctx.R0 = result_135;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 84, ctx.R0);
                uint result_136 = 0;
                ctx.N = (int)result_136 < 0;
                ctx.Z = result_136 == 0;
                ctx.R0 = result_136;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                // R1 is the entry's halfword key, read through R6. R6 holds the entry address for
                // the rest of the pass.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R6);
                // R0 is the stack address sp+84, not the computed 0x021A1B8C-based value.
                // FUN_02076284 receives a pointer to the word that holds that value.
                ctx.R0 = ctx.R13 + 84;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02076284, true);
                ctx.R14 = 0x02044123;
                Recomp.PushActiveCall(0x02044122);
                Funcs.FUN_02076284(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044122))
                {
                    return;
                }
                lbl_02044122:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044120, 4, true);
                // A result other than -1 clears sp+24 and ends the scan. A result of -1 moves on
                // to the next slot.
                ctx.R1 = 0;
                ctx.R1 = ~ctx.R1;
                uint result_142 = ctx.R0 - ctx.R1;
                ctx.Z = result_142 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044130, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044120, 3, true);
                    ctx.R0 = 0;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R0);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204413C, true);
                    // A success jumps past the counter update, so sp+20 keeps the number of the
                    // slot that succeeded.
                    goto lbl_0204413C;
                }
                // The counter steps here. The new value is stored to sp+20 and read back before
                // the signed compare with 4.
                lbl_02044130:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044120, 2, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20);
                // The counter is reloaded from sp+20 rather than kept in R0, because R0 was reused
                // for the table byte and the call result.
                ctx.R0 = ctx.R0 + 1;
                lbl_02044134:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044120, 4, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20);
                uint arg1_1500 = ctx.R0;
                uint arg2_1493 = 4;
                uint result_147 = arg1_1500 - arg2_1493;
                ctx.N = (int)result_147 < 0;
                ctx.V = (int)((arg1_1500 ^ arg2_1493) & (arg1_1500 ^ result_147)) < 0;
                // If every slot fails, the counter is stored as 1, 2, 3 and then 4. The store of 4
                // fails the signed less-than test and ends the scan.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020440FA, true);
                    goto lbl_020440FA;
                }
                // If sp+24 is still 1, no slot succeeded, so FUN_0205CEA8(0, 336) runs and the
                // pass ends. If it is 0, control goes on to the check at 0204415E.
                lbl_0204413C:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044120, 2, true) + CPUTiming.FetchCycles(0x02044140, 1, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
                uint arg1_1524 = ctx.R0;
                uint arg2_1517 = 0;
                uint result_148 = arg1_1524 - arg2_1517;
                ctx.Z = result_148 == 0;
                ctx.C = arg1_1524 >= arg2_1517;
                ctx.V = (int)((arg1_1524 ^ arg2_1517) & (arg1_1524 ^ result_148)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204415E, true);
                    goto lbl_0204415E;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044140, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044158, true);
                goto lbl_02044158;
                // For bytes below 10, FUN_02075C14 is called with the entry halfword, the entry's
                // signed byte +2 and 1. A result of -1 ends the pass through FUN_0205CEA8(0, 336);
                // any other result goes on to 0204415E.
                lbl_02044144:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044140, 6, true);
                ctx.R1 = 2;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6);
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R1);
                uint result_150 = 1;
                ctx.N = (int)result_150 < 0;
                ctx.Z = result_150 == 0;
                ctx.R2 = result_150;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075C14, true);
                ctx.R14 = 0x02044151;
                Recomp.PushActiveCall(0x02044150);
                Funcs.FUN_02075C14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044150))
                {
                    return;
                }
                lbl_02044150:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044140, 4, true);
                ctx.R1 = 0;
                ctx.R1 = ~ctx.R1;
                uint arg1_1600 = ctx.R0;
                uint arg2_1592 = ctx.R1;
                uint result_152 = arg1_1600 - arg2_1592;
                ctx.Z = result_152 == 0;
                ctx.C = arg1_1600 >= arg2_1592;
                ctx.V = (int)((arg1_1600 ^ arg2_1592) & (arg1_1600 ^ result_152)) < 0;
                // The test is for exactly -1. Any other value, including other negative values,
                // counts as success and goes on to 0204415E.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204415E, true);
                    goto lbl_0204415E;
                }
                // Control also arrives here when the slot scan finds nothing, with R1 = 336 from
                // sp+56.
                lbl_02044158:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044140, 3, true);
                uint result_153 = 0;
                ctx.N = (int)result_153 < 0;
                ctx.Z = result_153 == 0;
                ctx.R0 = result_153;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020440E4, true);
                goto lbl_020440E4;
                // sp+16 = the entry's signed byte +2 times the word at sp+92, wrapped to 32 bits.
                // The unsigned compare below reads a negative product as a large value.
                lbl_0204415E:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044140, 1, true) + CPUTiming.FetchCycles(0x02044160, 6, true);
                ctx.R0 = 2;
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 92);
                uint result_201 = ctx.R1 * ctx.R0;
                ctx.R0 = result_201;
                // The multiply sets N and Z from the product, as a flag-setting multiply does. C
                // and V keep their previous values.
                ctx.N = (int)result_201 < 0;
                ctx.Z = result_201 == 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
                ctx.R14 = 0x0204416D;
                Recomp.PushActiveCall(0x0204416C);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204416C))
                {
                    return;
                }
                lbl_0204416C:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044160, 3, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
                uint arg1_2201 = ctx.R0;
                uint arg2_2201 = ctx.R1;
                // For example, a result of 500 against sp+16 = 300 sets C and goes on. If sp+16 is
                // 0xFFFFFED4 (-300), only results of at least 0xFFFFFED4 get through.
                uint result_202 = arg1_2201 - arg2_2201;
                ctx.C = arg1_2201 >= arg2_2201;
                ctx.V = (int)((arg1_2201 ^ arg2_2201) & (arg1_2201 ^ result_202)) < 0;
                // The compare is unsigned: FUN_02075834's result must be at least sp+16 to reach
                // 020441B8. Otherwise FUN_020CCAA0(0x29, ...) and FUN_0205CEA8(0, 305) end the
                // pass.
                if (ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020441B8, true);
                    goto lbl_020441B8;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044160, 7, true) + CPUTiming.FetchCycles(0x02044180, 1, true);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x29;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint result_203 = 16;
                ctx.N = (int)result_203 < 0;
                ctx.Z = result_203 == 0;
                ctx.R3 = result_203;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x02044183;
                Recomp.PushActiveCall(0x02044182);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044182))
                {
                    return;
                }
                lbl_02044182:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044180, 3, true);
                uint result_204 = 0;
                ctx.N = (int)result_204 < 0;
                ctx.Z = result_204 == 0;
                ctx.R0 = result_204;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 60);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020440E4, true);
                goto lbl_020440E4;
                // sp+64 = index * 4 and sp+8 = the entry address. The entry's halfword goes to R5
                // + 588 and its signed byte +2 to R5 + 636, the same fields the change detection
                // fills.
                lbl_020441B8:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020441A0, 4, true) + CPUTiming.FetchCycles(0x020441C0, 13, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                ctx.R2 = 147;
                ctx.R0 <<= 2;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 64, ctx.R0);
                ctx.R0 = ctx.R4 + ctx.R0;
                // sp+8 keeps the entry address, so later blocks can read the entry's byte +2 after
                // R0 and R1 have been reused.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64);
                // 147 << 2 = 588, and 588 + 48 = 636.
                ctx.R2 <<= 2;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R2, ctx.R0);
                ctx.R0 = 2;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                uint arg1_2205 = ctx.R2;
                uint arg2_2205 = 48;
                uint result_205 = arg1_2205 + arg2_2205;
                ctx.N = (int)result_205 < 0;
                ctx.Z = result_205 == 0;
                ctx.C = result_205 < arg1_2205;
                ctx.V = (int)((arg1_2205 ^ result_205) & (arg2_2205 ^ result_205)) < 0;
                ctx.R2 = result_205;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R2, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x020441DB;
                Recomp.PushActiveCall(0x020441DA);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020441DA))
                {
                    return;
                }
                lbl_020441DA:;
                // Slot index * 48 from R5 gets +40 = 0 and +44 = 1. For index 1 these land at R5 +
                // 88 and R5 + 92.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020441C0, 3, true) + CPUTiming.FetchCycles(0x020441E0, 9, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                ctx.R1 = 48;
                // The slot index comes from sp+4, the index saved when this bit-0 pass began.
                uint result_206 = ctx.R0 * ctx.R1;
                ctx.R1 = result_206;
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 40, ctx.R0);
                ctx.R0 = 1;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 44, ctx.R0);
                // FUN_02075840 gets 0 - sp+16, modulo 2^32. A value of 300 gives 0xFFFFFED4.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
                uint arg1_2207 = ctx.R0;
                uint arg2_2207 = 0;
                uint result_207 = arg2_2207 - arg1_2207;
                ctx.N = (int)result_207 < 0;
                ctx.Z = result_207 == 0;
                // For 0 - x, the carry (no borrow) is set only when x is 0. Any nonzero sp+16
                // clears it.
                ctx.C = arg2_2207 >= arg1_2207;
                ctx.V = (int)((arg2_2207 ^ arg1_2207) & (arg2_2207 ^ result_207)) < 0;
                ctx.R0 = result_207;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840, true);
                ctx.R14 = 0x020441F3;
                Recomp.PushActiveCall(0x020441F2);
                Funcs.FUN_02075840(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020441F2))
                {
                    return;
                }
                lbl_020441F2:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020441E0, 7, true) + CPUTiming.FetchCycles(0x02044200, 1, true);
                // FUN_020856F8 is called with the entry halfword, the entry's signed byte +2 and
                // 0. Both values are read again through sp+64 and sp+8, not kept in registers
                // across the calls.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
                ctx.R1 = 2;
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R0);
                uint result_208 = 0;
                ctx.N = (int)result_208 < 0;
                ctx.Z = result_208 == 0;
                ctx.R2 = result_208;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020856F8, true);
                ctx.R14 = 0x02044203;
                Recomp.PushActiveCall(0x02044202);
                Funcs.FUN_020856F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044202))
                {
                    return;
                }
                lbl_02044202:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044200, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
                ctx.R14 = 0x02044207;
                Recomp.PushActiveCall(0x02044206);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044206))
                {
                    return;
                }
                lbl_02044206:;
                // The result of the second FUN_02075834 call is stored through the pointer at
                // sp+48, as after entry.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044200, 5, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48);
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                uint result_209 = 1;
                ctx.N = (int)result_209 < 0;
                ctx.Z = result_209 == 0;
                ctx.R0 = result_209;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30, true);
                ctx.R14 = 0x02044211;
                Recomp.PushActiveCall(0x02044210);
                Funcs.FUN_020B4C30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044210))
                {
                    return;
                }
                lbl_02044210:;
                // FUN_020CCAA0(0x27, 0, 0, 16) is called with 0 at sp+0. Up to three checks
                // follow, each with R0 = 50 and R1 = 0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044200, 8, true);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x27;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint result_210 = 16;
                ctx.N = (int)result_210 < 0;
                ctx.Z = result_210 == 0;
                ctx.R3 = result_210;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x02044221;
                Recomp.PushActiveCall(0x02044220);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044220))
                {
                    return;
                }
                lbl_02044220:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044220, 4, true);
                ctx.R0 = 50;
                uint result_211 = 0;
                ctx.N = (int)result_211 < 0;
                ctx.Z = result_211 == 0;
                ctx.R1 = result_211;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CFD0, true);
                ctx.R14 = 0x02044229;
                Recomp.PushActiveCall(0x02044228);
                Funcs.FUN_0203CFD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044228))
                {
                    return;
                }
                // FUN_0203D000 runs only when FUN_0203CFD0 returned nonzero and the entry halfword
                // is exactly 25. FUN_0203D030 runs only when FUN_0203D000 then returned 0. Every
                // path ends at 0204424E.
                lbl_02044228:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044220, 2, true);
                uint arg1_2212 = ctx.R0;
                uint arg2_2212 = 0;
                uint result_212 = arg1_2212 - arg2_2212;
                ctx.N = (int)result_212 < 0;
                ctx.Z = result_212 == 0;
                ctx.C = arg1_2212 >= arg2_2212;
                ctx.V = (int)((arg1_2212 ^ arg2_2212) & (arg1_2212 ^ result_212)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204424E, true);
                    goto lbl_0204424E;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044220, 3, true);
                // The key is read through R6, which still holds the entry address set at 020440A2.
                // R6 must therefore survive the calls made since then.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6);
                uint arg1_2213 = ctx.R0;
                uint arg2_2213 = 25;
                uint result_213 = arg1_2213 - arg2_2213;
                ctx.N = (int)result_213 < 0;
                ctx.Z = result_213 == 0;
                ctx.C = arg1_2213 >= arg2_2213;
                ctx.V = (int)((arg1_2213 ^ arg2_2213) & (arg1_2213 ^ result_213)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204424E, true);
                    goto lbl_0204424E;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044220, 4, true);
                ctx.R0 = 50;
                uint result_214 = 0;
                ctx.N = (int)result_214 < 0;
                ctx.Z = result_214 == 0;
                ctx.R1 = result_214;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D000, true);
                ctx.R14 = 0x0204423B;
                Recomp.PushActiveCall(0x0204423A);
                Funcs.FUN_0203D000(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204423A))
                {
                    return;
                }
                lbl_0204423A:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044220, 2, true);
                uint arg1_2215 = ctx.R0;
                uint arg2_2215 = 0;
                uint result_215 = arg1_2215 - arg2_2215;
                ctx.N = (int)result_215 < 0;
                ctx.Z = result_215 == 0;
                ctx.C = arg1_2215 >= arg2_2215;
                ctx.V = (int)((arg1_2215 ^ arg2_2215) & (arg1_2215 ^ result_215)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204424E, true);
                    goto lbl_0204424E;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044220, 1, true) + CPUTiming.FetchCycles(0x02044240, 3, true);
                ctx.R0 = 50;
                uint result_216 = 0;
                ctx.N = (int)result_216 < 0;
                ctx.Z = result_216 == 0;
                ctx.R1 = result_216;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D030, true);
                ctx.R14 = 0x02044247;
                Recomp.PushActiveCall(0x02044246);
                Funcs.FUN_0203D030(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044246))
                {
                    return;
                }
                lbl_02044246:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044240, 1, true);
                // Every path through the FUN_0203CFD0 checks goes to 0204424E. That leaves the
                // main loop for the counting stage instead of polling again.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204424E, true);
                goto lbl_0204424E;
                // This is the loop tail: FUN_020249A8, then back to the main loop head at
                // 02044000.
                lbl_02044248:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044240, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x0204424D;
                Recomp.PushActiveCall(0x0204424C);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204424C))
                {
                    return;
                }
                lbl_0204424C:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044240, 1, true);
                // The back edge re-enters at the block that calls FUN_02085FFC, not at the index
                // check. Each poll therefore starts with that call.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044000, true);
                goto lbl_02044000;
                // The main loop ends here. After FUN_020789B8, the countdown at sp+36 and the step
                // count at sp+32 both start at 0, and R6 = 30 is passed to FUN_02034920.
                lbl_0204424E:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044240, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8, true);
                ctx.R14 = 0x02044253;
                Recomp.PushActiveCall(0x02044252);
                Funcs.FUN_020789B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044252))
                {
                    return;
                }
                lbl_02044252:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044240, 7, true) + CPUTiming.FetchCycles(0x02044260, 1, true);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 36, ctx.R0);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, ctx.R0);
                ctx.R0 = 30;
                uint result_217 = 30;
                ctx.N = (int)result_217 < 0;
                ctx.Z = result_217 == 0;
                ctx.R6 = result_217;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
                ctx.R14 = 0x02044263;
                Recomp.PushActiveCall(0x02044262);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044262))
                {
                    return;
                }
                lbl_02044262:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044260, 15, true) + CPUTiming.FetchCycles(0x02044280, 5, true);
                // sp+28 takes the low byte of (result + 8) as a signed value. A result of 5 gives
                // 13; a result of 120 gives 128, which reads back as -128.
                ctx.R0 = ctx.R0 + 8;
                ctx.R0 = ctx.R0 << 24;
                // Shifting left by 24 and then arithmetic right by 24 keeps the low byte and
                // copies its bit 7 into all higher bits.
                ctx.R0 = (uint)((int)ctx.R0 >> 24);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R0);
                // The literal at 0x02044404 holds the same 0x0219E1EC as the one at 0x02044188.
                // Only the address charged for the read differs.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044404);
                // Pointer + 560 gets the 0 from sp+36. 30 - 31 = -1 puts in R6 the value tested at
                // 020442C0 before R6 is computed.
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = 35;
                ctx.R0 <<= 4;
                // Pointer + 560 is zeroed again before the counting loop, as it is on each pass
                // through 02043FA4.
                NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044404);
                ctx.R0 = 0x0219E1EC;
                ctx.R6 = ctx.R6 - 31;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = 35;
                ctx.R0 <<= 4;
                // 560 - 32 = 528, so pointer + 528 goes to FUN_0206A638 with R1 = 1 again.
                ctx.R0 = ctx.R0 - 32;
                uint arg1_2218 = ctx.R1;
                uint arg2_2218 = ctx.R0;
                uint result_218 = arg1_2218 + arg2_2218;
                ctx.C = result_218 < arg1_2218;
                ctx.V = (int)((arg1_2218 ^ result_218) & (arg2_2218 ^ result_218)) < 0;
                ctx.R0 = result_218;
                uint result_219 = 1;
                ctx.N = (int)result_219 < 0;
                ctx.Z = result_219 == 0;
                ctx.R1 = result_219;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
                ctx.R14 = 0x0204428B;
                Recomp.PushActiveCall(0x0204428A);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204428A))
                {
                    return;
                }
                lbl_0204428A:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044280, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x0204428F;
                Recomp.PushActiveCall(0x0204428E);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204428E))
                {
                    return;
                }
                lbl_0204428E:;
                // sp+80 = 560 + 4 = 564, where R7 is stored on each pass.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044280, 4, true);
                ctx.R0 = 35;
                ctx.R0 <<= 4;
                ctx.R0 = ctx.R0 + 4;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 80, ctx.R0);
                // In the counting loop, the byte countdown at sp+36 drops by one each pass. A step
                // happens only when it goes negative, and the countdown is then set to 2 or 8.
                // Starting from 0, the first pass steps at once.
                lbl_02044296:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044280, 5, true) + CPUTiming.FetchCycles(0x020442A0, 3, true);
                // Each counting pass is a block entry, so events that fall due during the
                // countdown run between passes.
                Recomp.NoteBlock(ctx, 0x02044296);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02044296);
                }
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36);
                uint arg1_2220 = ctx.R0;
                uint arg2_2220 = 1;
                uint result_220 = arg1_2220 - arg2_2220;
                ctx.V = (int)((arg1_2220 ^ arg2_2220) & (arg1_2220 ^ result_220)) < 0;
                ctx.R0 = result_220;
                // The decrement is followed by sign-extending the low byte. 0 - 1 gives -1, so N
                // is set.
                ctx.R0 = ctx.R0 << 24;
                uint result_221 = (uint)((int)ctx.R0 >> 24);
                ctx.N = (int)result_221 < 0;
                // For an arithmetic right shift by 24, the carry is bit 23 of the shifted value.
                ctx.C = (ctx.R0 & 0x00800000) != 0;
                ctx.R0 = result_221;
                // The decremented countdown is stored before the branch. After a reset to 2, the
                // passes give 1, 0 and then -1, so every third pass steps. After a reset to 8,
                // every ninth pass steps.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 36, ctx.R0);
                if (!ctx.N)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044326, true);
                    goto lbl_02044326;
                }
                // A step calls FUN_020CCAA0(0x2B, 0, 0, 16) with 0 at sp+0 and sets the countdown
                // back to 2. sp+32 then grows by one as a signed byte.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020442A0, 8, true);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x2B;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint result_222 = 16;
                ctx.N = (int)result_222 < 0;
                ctx.Z = result_222 == 0;
                ctx.R3 = result_222;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x020442B7;
                Recomp.PushActiveCall(0x020442B6);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020442B6))
                {
                    return;
                }
                lbl_020442B6:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020442A0, 5, true) + CPUTiming.FetchCycles(0x020442C0, 5, true);
                ctx.R0 = 2;
                // The 2 set here lasts only while the step count has not passed sp+28. Every other
                // path goes through 02044304, which sets the countdown to 8.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 36, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32);
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 24;
                // The step count wraps as a signed byte, so 127 + 1 becomes -128.
                ctx.R1 = (uint)((int)ctx.R0 >> 24);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, ctx.R1);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28);
                uint arg1_2223 = ctx.R1;
                uint arg2_2223 = ctx.R0;
                uint result_223 = arg1_2223 - arg2_2223;
                ctx.N = (int)result_223 < 0;
                ctx.Z = result_223 == 0;
                // For example, with sp+28 = 13, steps 1 to 13 go straight to 02044316. Step 14 is
                // the first to reach the R6 logic.
                ctx.V = (int)((arg1_2223 ^ arg2_2223) & (arg1_2223 ^ result_223)) < 0;
                // This is a signed less-or-equal test. While the step count has not passed sp+28,
                // control goes straight to storing R7.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044316, true);
                    goto lbl_02044316;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020442C0, 4, true);
                ctx.R0 = 0;
                ctx.R0 = ~ctx.R0;
                uint arg1_2224 = ctx.R6;
                uint arg2_2224 = ctx.R0;
                uint result_224 = arg1_2224 - arg2_2224;
                ctx.Z = result_224 == 0;
                ctx.C = arg1_2224 >= arg2_2224;
                ctx.V = (int)((arg1_2224 ^ arg2_2224) & (arg1_2224 ^ result_224)) < 0;
                // Once the step count is past sp+28, R6 is computed only while it still holds -1.
                // After that it is only counted down.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044304, true);
                    goto lbl_02044304;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020442C0, 3, true);
                uint result_225 = 3;
                ctx.N = (int)result_225 < 0;
                ctx.Z = result_225 == 0;
                ctx.R0 = result_225;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
                ctx.R14 = 0x020442D9;
                Recomp.PushActiveCall(0x020442D8);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020442D8))
                {
                    return;
                }
                lbl_020442D8:;
                // R6 = the low byte, signed, of (9 - R7) + FUN_02034920(3) * 8. For example, R7 =
                // 3 and a result of 2 give 6 + 16 = 22.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020442C0, 4, true) + CPUTiming.FetchCycles(0x020442E0, 5, true);
                ctx.R1 = 9;
                // 9 - R7 uses R7 before it steps in this pass, which is the same value about to be
                // written to pointer + 564.
                ctx.R1 = ctx.R1 - ctx.R7;
                ctx.R0 = ctx.R0 << 3;
                uint arg1_2226 = ctx.R1;
                uint arg2_2226 = ctx.R0;
                uint result_226 = arg1_2226 + arg2_2226;
                ctx.V = (int)((arg1_2226 ^ result_226) & (arg2_2226 ^ result_226)) < 0;
                ctx.R0 = result_226;
                ctx.R0 = ctx.R0 << 24;
                uint result_227 = (uint)((int)ctx.R0 >> 24);
                ctx.C = (ctx.R0 & 0x00800000) != 0;
                ctx.R6 = result_227;
                uint result_228 = 100;
                ctx.N = (int)result_228 < 0;
                ctx.Z = result_228 == 0;
                // FUN_02034920(100) runs after R6 is set. Its result is only compared with record
                // +19 and is not stored.
                ctx.R0 = result_228;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
                ctx.R14 = 0x020442EB;
                Recomp.PushActiveCall(0x020442EA);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020442EA))
                {
                    return;
                }
                lbl_020442EA:;
                // The signed compare is with the byte at record +19. A FUN_02034920(100) result at
                // or below that byte keeps R6; a higher result adds FUN_02034920(7) + 1.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020442E0, 4, true);
                ctx.R1 = 19;
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R1);
                uint arg1_2229 = ctx.R0;
                uint arg2_2229 = ctx.R1;
                uint result_229 = arg1_2229 - arg2_2229;
                ctx.N = (int)result_229 < 0;
                ctx.Z = result_229 == 0;
                ctx.C = arg1_2229 >= arg2_2229;
                ctx.V = (int)((arg1_2229 ^ arg2_2229) & (arg1_2229 ^ result_229)) < 0;
                // For example, with record +19 = 60, results 0 to 60 keep R6 as it is, and a
                // result of 61 adds the extra amount.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044304, true);
                    goto lbl_02044304;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020442E0, 3, true);
                uint result_230 = 7;
                ctx.N = (int)result_230 < 0;
                ctx.Z = result_230 == 0;
                ctx.R0 = result_230;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
                ctx.R14 = 0x020442F9;
                Recomp.PushActiveCall(0x020442F8);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020442F8))
                {
                    return;
                }
                lbl_020442F8:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020442E0, 4, true) + CPUTiming.FetchCycles(0x02044300, 2, true);
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = (uint)((int)ctx.R0 >> 24);
                // For example, R6 = 22 and a FUN_02034920(7) result of 4 give 4 + 1 = 5, so R6
                // becomes 27.
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R0 = ctx.R0 << 24;
                ctx.R6 = (uint)((int)ctx.R0 >> 24);
                // The countdown is reset to 8 and R6 drops by one as a signed byte. The R6 > 0
                // test is signed greater-than. Once R6 is 0 or less, sp+12 = 1 ends the loop at
                // this pass.
                lbl_02044304:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044300, 7, true);
                ctx.R0 = 8;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 36, ctx.R0);
                ctx.R0 = ctx.R6 - 1;
                ctx.R0 = ctx.R0 << 24;
                ctx.R6 = (uint)((int)ctx.R0 >> 24);
                uint arg1_2231 = ctx.R6;
                uint arg2_2231 = 0;
                uint result_231 = arg1_2231 - arg2_2231;
                ctx.N = (int)result_231 < 0;
                ctx.Z = result_231 == 0;
                ctx.V = (int)((arg1_2231 ^ arg2_2231) & (arg1_2231 ^ result_231)) < 0;
                // For example, R6 = 1 drops to 0, Z is set, and the else branch stores 1 at sp+12.
                // R6 = 2 drops to 1 and skips that store.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044316, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044300, 2, true);
                    ctx.R0 = 1;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
                }
                // The current R7 is written to pointer + 564. R7 then steps, and a value above 8
                // wraps to 1, so after 8 comes 1.
                lbl_02044316:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044300, 5, true) + CPUTiming.FetchCycles(0x02044320, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044404);
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 80);
                // R7 is written and stepped only on passes where the countdown went negative.
                // Passes that only count down go straight to 02044326.
                NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R7);
                ctx.R7 += 1;
                uint arg1_2232 = ctx.R7;
                uint arg2_2232 = 8;
                uint result_232 = arg1_2232 - arg2_2232;
                ctx.N = (int)result_232 < 0;
                ctx.Z = result_232 == 0;
                ctx.V = (int)((arg1_2232 ^ arg2_2232) & (arg1_2232 ^ result_232)) < 0;
                // For example, R7 = 8 steps to 9, fails the signed test against 8 and is reset to
                // 1. R7 = 7 steps to 8 and is kept.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044326, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044320, 1, true);
                    ctx.R7 = 1;
                }
                // sp+12 is cleared at the top of every pass, so only the pass that set it leaves.
                // Otherwise the loop calls FUN_020249A8 and repeats.
                lbl_02044326:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044320, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                uint arg1_2233 = ctx.R0;
                uint arg2_2233 = 0;
                uint result_233 = arg1_2233 - arg2_2233;
                ctx.N = (int)result_233 < 0;
                ctx.Z = result_233 == 0;
                ctx.C = arg1_2233 >= arg2_2233;
                ctx.V = (int)((arg1_2233 ^ arg2_2233) & (arg1_2233 ^ result_233)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044332, true);
                    goto lbl_02044332;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044320, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x02044331;
                Recomp.PushActiveCall(0x02044330);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044330))
                {
                    return;
                }
                lbl_02044330:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044320, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044296, true);
                goto lbl_02044296;
                // After the loop, the halfword at 0x020FCDEC + 2 is cleared and R6 holds the
                // address 0x0219E1EC. R7 equal to 1 takes the branch that follows; any other value
                // goes to 0204436A.
                lbl_02044332:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044320, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044408);
                ctx.R1 = 0x020FCDEC;
                ctx.R0 = 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044404);
                ctx.R6 = 0x0219E1EC;
                NTRModern.ARM9.Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                uint arg1_2234 = ctx.R7;
                uint arg2_2234 = 1;
                uint result_234 = arg1_2234 - arg2_2234;
                ctx.N = (int)result_234 < 0;
                ctx.Z = result_234 == 0;
                ctx.C = arg1_2234 >= arg2_2234;
                ctx.V = (int)((arg1_2234 ^ arg2_2234) & (arg1_2234 ^ result_234)) < 0;
                // R7 equals 1 here when the last value written to pointer + 564 was 0, or 8 and
                // above, because the step wraps anything above 8 back to 1.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204436A, true);
                    goto lbl_0204436A;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044320, 1, true) + CPUTiming.FetchCycles(0x02044340, 6, true);
                // R0 is still 0 here and serves as the fifth argument at sp+0 for
                // FUN_020CCAA0(0x2C, 0, 0, 16).
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x2C;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint result_235 = 16;
                ctx.N = (int)result_235 < 0;
                ctx.Z = result_235 == 0;
                ctx.R3 = result_235;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x0204434D;
                Recomp.PushActiveCall(0x0204434C);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204434C))
                {
                    return;
                }
                lbl_0204434C:;
                // 0x8E << 2 = 568, so pointer + 568 = 1. Pointer + 68 = 0xFFFFFC18, which is -1000
                // as a signed word. FUN_020856F8 then gets the halfword at record +16, the signed
                // byte at +18, and 0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044340, 10, true) + CPUTiming.FetchCycles(0x02044360, 4, true);
                ctx.R0 = 0x8E;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                ctx.R2 = 1;
                uint result_154 = ctx.R0 << 2;
                ctx.C = (ctx.R0 & 0x40000000) != 0;
                ctx.R0 = result_154;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204440C);
                ctx.R1 = 0xFFFFFC18;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                ctx.R2 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 68, ctx.R1);
                uint result_155 = 18;
                ctx.N = (int)result_155 < 0;
                ctx.Z = result_155 == 0;
                ctx.R1 = result_155;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 16);
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020856F8, true);
                ctx.R14 = 0x02044369;
                Recomp.PushActiveCall(0x02044368);
                Funcs.FUN_020856F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044368))
                {
                    return;
                }
                lbl_02044368:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044360, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044372, true);
                // The R7 = 1 branch skips the second clear of 0x020FCDEC + 2 and the call to
                // FUN_0203C0D8, and joins the other branch at 02044372.
                goto lbl_02044372;
                // R1 is still 0x020FCDEC and R0 is 0, so the halfword at +2 is cleared again
                // before FUN_0203C0D8 is called.
                lbl_0204436A:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044360, 4, true);
                NTRModern.ARM9.Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044410);
                ctx.R0 = 0x0A8D1044;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x02044373;
                Recomp.PushActiveCall(0x02044372);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044372))
                {
                    return;
                }
                // Both branches meet here. FUN_020CCB94(0x2B, 5) is called, slot index * 48 gets
                // +40 = 1 and +44 = 0, and 0x020FCDEC + 2 is cleared.
                lbl_02044372:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044360, 4, true);
                ctx.R0 = 0x2B;
                uint result_158 = 5;
                ctx.N = (int)result_158 < 0;
                ctx.Z = result_158 == 0;
                ctx.R1 = result_158;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCB94, true);
                ctx.R14 = 0x0204437B;
                Recomp.PushActiveCall(0x0204437A);
                Funcs.FUN_020CCB94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204437A))
                {
                    return;
                }
                lbl_0204437A:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044360, 3, true) + CPUTiming.FetchCycles(0x02044380, 10, true);
                // The slot index comes from sp+4, saved on the bit-0 pass that led here. For index
                // 2, the writes land at R5 + 136 and R5 + 140.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                ctx.R1 = 48;
                uint result_160 = ctx.R0 * ctx.R1;
                ctx.R1 = result_160;
                uint arg1_1719 = ctx.R5;
                uint arg2_1712 = ctx.R1;
                uint result_161 = arg1_1719 + arg2_1712;
                ctx.C = result_161 < arg1_1719;
                ctx.V = (int)((arg1_1719 ^ result_161) & (arg2_1712 ^ result_161)) < 0;
                ctx.R1 = result_161;
                ctx.R0 = 1;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 40, ctx.R0);
                uint result_162 = 0;
                ctx.N = (int)result_162 < 0;
                ctx.Z = result_162 == 0;
                // R6 = 0 is used for both stores below. Without a reload, it also supplies all
                // three zero arguments to FUN_0205C15C after two more calls.
                ctx.R6 = result_162;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044408);
                ctx.R0 = 0x020FCDEC;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 44, ctx.R6);
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044414);
                ctx.R0 = 0x938441FE;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
                ctx.R14 = 0x02044395;
                Recomp.PushActiveCall(0x02044394);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044394))
                {
                    return;
                }
                lbl_02044394:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044380, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
                ctx.R14 = 0x02044399;
                Recomp.PushActiveCall(0x02044398);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044398))
                {
                    return;
                }
                // A FUN_0203C2F8 result of 1 returns to 02043FA4 after FUN_0205C15C(0, 0, 0). Any
                // other result goes to the exit after the same call.
                lbl_02044398:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044380, 2, true);
                // Only a result of exactly 1 goes back to 02043FA4. Results of 0, 2 or -1 all
                // leave through the exit.
                uint result_164 = ctx.R0 - 1;
                ctx.Z = result_164 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020443A8, true);
                    goto lbl_020443A8;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02044380, 2, true) + CPUTiming.FetchCycles(0x020443A0, 3, true);
                // R6 is read here after FUN_0203C160 and FUN_0203C2F8 have run. The zero set at
                // 0204437A must therefore survive both calls.
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R6;
                uint arg1_1808 = ctx.R6;
                uint arg2_1801 = 0;
                uint result_165 = arg1_1808 + arg2_1801;
                ctx.N = (int)result_165 < 0;
                ctx.Z = result_165 == 0;
                ctx.C = result_165 < arg1_1808;
                ctx.V = (int)((arg1_1808 ^ result_165) & (arg2_1801 ^ result_165)) < 0;
                ctx.R2 = result_165;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C15C, true);
                ctx.R14 = 0x020443A7;
                Recomp.PushActiveCall(0x020443A6);
                Funcs.FUN_0205C15C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020443A6))
                {
                    return;
                }
                lbl_020443A6:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443A0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020443B4, true);
                goto lbl_020443B4;
                lbl_020443A8:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443A0, 5, true);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R6;
                uint arg1_1725 = ctx.R6;
                uint arg2_1718 = 0;
                uint result_167 = arg1_1725 + arg2_1718;
                ctx.N = (int)result_167 < 0;
                ctx.Z = result_167 == 0;
                ctx.C = result_167 < arg1_1725;
                ctx.V = (int)((arg1_1725 ^ result_167) & (arg2_1718 ^ result_167)) < 0;
                ctx.R2 = result_167;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C15C, true);
                ctx.R14 = 0x020443B3;
                Recomp.PushActiveCall(0x020443B2);
                Funcs.FUN_0205C15C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020443B2))
                {
                    return;
                }
                lbl_020443B2:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443A0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02043FA4, true);
                // The outer loop restarts with R4, R5 and R7 unchanged. The same record and slot
                // base are used again, and R7 continues from its last step.
                goto lbl_02043FA4;
                // On the exit path, the result is the word at 0x021A4820. If bit 1 of the halfword
                // at 0x0212919A is set, R0 is still 2 and 2 - 3 wraps to 0xFFFFFFFF, so the result
                // is -1.
                lbl_020443B4:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443A0, 6, true) + CPUTiming.FetchCycles(0x020443C0, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044418);
                ctx.R0 = 0x021A4820;
                // R4 can take the result here because the record address is not used again on the
                // exit path.
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204441C);
                ctx.R0 = 0x0212919A;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R0 = 2;
                // R0 = 2 is both the mask for bit 1 and, when that bit is set, the value from
                // which 3 is subtracted.
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                uint result_169 = ctx.R1 >> 16;
                ctx.Z = result_169 == 0;
                ctx.C = (ctx.R1 & 0x00008000) != 0;
                ctx.R1 = result_169;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020443C8, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443C0, 1, true);
                    uint arg1_1920 = ctx.R0;
                    uint arg2_1913 = 3;
                    uint result_170 = arg1_1920 - arg2_1913;
                    ctx.C = arg1_1920 >= arg2_1913;
                    ctx.V = (int)((arg1_1920 ^ arg2_1913) & (arg1_1920 ^ result_170)) < 0;
                    ctx.R4 = result_170;
                }
                // The cleanup calls run in a fixed order. FUN_02024700(8, 3, 0) and
                // FUN_02044420(1) come first, then FUN_020789B8. FUN_0203E43C, FUN_0205E780(1),
                // FUN_0205ED48(1, 0) and FUN_02024758(8, 3) follow.
                lbl_020443C8:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443C0, 5, true);
                ctx.R0 = 8;
                ctx.R1 = 3;
                uint result_171 = 0;
                ctx.N = (int)result_171 < 0;
                ctx.Z = result_171 == 0;
                ctx.R2 = result_171;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
                ctx.R14 = 0x020443D3;
                Recomp.PushActiveCall(0x020443D2);
                Funcs.FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020443D2))
                {
                    return;
                }
                lbl_020443D2:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443C0, 4, true);
                // R5 = 1 is set before FUN_02044420 and read after FUN_020789B8. It must therefore
                // survive both calls.
                ctx.R5 = 1;
                uint result_172 = 1;
                ctx.N = (int)result_172 < 0;
                ctx.Z = result_172 == 0;
                ctx.R0 = result_172;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044420, true);
                ctx.R14 = 0x020443DB;
                Recomp.PushActiveCall(0x020443DA);
                Funcs.FUN_02044420(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020443DA))
                {
                    return;
                }
                lbl_020443DA:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443C0, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8, true);
                ctx.R14 = 0x020443DF;
                Recomp.PushActiveCall(0x020443DE);
                Funcs.FUN_020789B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020443DE))
                {
                    return;
                }
                lbl_020443DE:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443C0, 1, true) + CPUTiming.FetchCycles(0x020443E0, 3, true);
                // R1 = R5 - 2. With the 1 placed in R5 above, this gives 0xFFFFFFFF.
                ctx.R0 = 1;
                uint arg1_1998 = ctx.R5;
                uint arg2_1991 = 2;
                uint result_174 = arg1_1998 - arg2_1991;
                ctx.N = (int)result_174 < 0;
                ctx.Z = result_174 == 0;
                ctx.C = arg1_1998 >= arg2_1991;
                ctx.V = (int)((arg1_1998 ^ arg2_1991) & (arg1_1998 ^ result_174)) < 0;
                ctx.R1 = result_174;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E43C, true);
                ctx.R14 = 0x020443E7;
                Recomp.PushActiveCall(0x020443E6);
                Funcs.FUN_0203E43C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020443E6))
                {
                    return;
                }
                lbl_020443E6:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443E0, 3, true);
                uint result_176 = 1;
                ctx.N = (int)result_176 < 0;
                ctx.Z = result_176 == 0;
                ctx.R0 = result_176;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
                ctx.R14 = 0x020443ED;
                Recomp.PushActiveCall(0x020443EC);
                Funcs.FUN_0205E780(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020443EC))
                {
                    return;
                }
                lbl_020443EC:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443E0, 4, true);
                // FUN_0205ED48 gets R0 = 1 and R1 = 0. This routine calls it only here, on the
                // exit path.
                ctx.R0 = 1;
                uint result_177 = 0;
                ctx.N = (int)result_177 < 0;
                ctx.Z = result_177 == 0;
                ctx.R1 = result_177;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48, true);
                ctx.R14 = 0x020443F5;
                Recomp.PushActiveCall(0x020443F4);
                Funcs.FUN_0205ED48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020443F4))
                {
                    return;
                }
                lbl_020443F4:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020443E0, 4, true);
                ctx.R0 = 8;
                uint result_178 = 3;
                ctx.N = (int)result_178 < 0;
                ctx.Z = result_178 == 0;
                ctx.R1 = result_178;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
                ctx.R14 = 0x020443FD;
                Recomp.PushActiveCall(0x020443FC);
                Funcs.FUN_02024758(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020443FC))
                {
                    return;
                }
                lbl_020443FC:;
                // R0 = R4 is the return value. The frame is released by adding back 280, then the
                // six saved words are popped from the new R13.
                NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020443E0, 2, true) + CPUTiming.FetchCycles(0x02044400, 1, true);
                // Adding 0 copies R4 into R0 and sets N and Z from the result. An index of 0 sets
                // Z, and C and V come out 0.
                uint arg1_2110 = ctx.R4;
                uint arg2_2103 = 0;
                uint result_179 = arg1_2110 + arg2_2103;
                ctx.N = (int)result_179 < 0;
                ctx.Z = result_179 == 0;
                ctx.C = result_179 < arg1_2110;
                ctx.V = (int)((arg1_2110 ^ result_179) & (arg2_2103 ^ result_179)) < 0;
                ctx.R0 = result_179;
                // R13 must be back at the saved words before they are read. It rises by the
                // remaining 24 only after the reads.
                ctx.R13 = ctx.R13 + 280;
                uint arg1_2127 = ctx.R13;
                uint addr_2064 = arg1_2127;
                // R3 is restored first, from the lowest saved word, which is where the prologue
                // stored it.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_2064);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_2064 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_2064 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_2064 + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_2064 + 16);
                // The popped return address goes to a local, not to R14. R14 keeps whatever the
                // last call left in it, and that is the value passed to TailJump.
                uint result_180 = NTRModern.ARM9.Memory.Read32(addr_2064 + 20);
                // This is the same sequential-access saving as on the push, taken for the six
                // loads.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2064, 6, false);
                // This brings R13 back to its entry value. The prologue took off 24 and then 280,
                // and the epilogue adds back 280 and then 24.
                ctx.R13 = arg1_2127 + 24;
                // Bit 0 of the popped value selects Thumb or ARM timing for the return branch.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(result_180, (result_180 & 1) != 0);
                // A popped address equal to the entry R14 (Thumb bit ignored) is a normal return.
                // Any other value is treated as an indirect jump.
                if ((result_180 & ~1u) != target)
                {
                    uint jtTarget = result_180 & ~1u;
                    // This is a binary search over the block addresses this method can re-enter.
                    // Each decimal case is a label's address, e.g. 33832652 = 0x02043ECC. A match
                    // continues here with the current registers, and the stack is already popped.
                    if (jtTarget <= 33833264u)
                    {
                        if (jtTarget <= 33832960u)
                        {
                            if (jtTarget <= 33832694u)
                            {
                                if (jtTarget <= 33832672u)
                                {
                                    switch (jtTarget)
                                    {
                                        case 33832652: goto lbl_02043ECC;
                                        case 33832672: goto lbl_02043EE0;
                                    }
                                }
                                else
                                {
                                    switch (jtTarget)
                                    {
                                        // 33832692 = 0x02043EF4, where the search index steps.
                                        // Entering here continues the item search with the
                                        // registers as popped.
                                        case 33832692: goto lbl_02043EF4;
                                        case 33832694: goto lbl_02043EF6;
                                    }
                                }
                            }
                            else if (jtTarget <= 33832746u)
                            {
                                switch (jtTarget)
                                {
                                    case 33832700: goto lbl_02043EFC;
                                    case 33832746: goto lbl_02043F2A;
                                }
                            }
                            else
                            {
                                switch (jtTarget)
                                {
                                    case 33832868: goto lbl_02043FA4;
                                    // 33832960 = 0x02044000, the main loop head. A popped address
                                    // there re-enters the main loop with the registers as they now
                                    // stand.
                                    case 33832960: goto lbl_02044000;
                                }
                            }
                        }
                        else if (jtTarget <= 33833086u)
                        {
                            if (jtTarget <= 33833038u)
                            {
                                switch (jtTarget)
                                {
                                    case 33833008: goto lbl_02044030;
                                    case 33833038: goto lbl_0204404E;
                                }
                            }
                            else
                            {
                                switch (jtTarget)
                                {
                                    case 33833050: goto lbl_0204405A;
                                    case 33833086: goto lbl_0204407E;
                                }
                            }
                        }
                        else if (jtTarget <= 33833188u)
                        {
                            switch (jtTarget)
                            {
                                case 33833122: goto lbl_020440A2;
                                // 33833188 = 0x020440E4, the shared tail that calls FUN_0205CEA8
                                // with the current R0 and R1.
                                case 33833188: goto lbl_020440E4;
                            }
                        }
                        else
                        {
                            switch (jtTarget)
                            {
                                case 33833194: goto lbl_020440EA;
                                case 33833210: goto lbl_020440FA;
                                case 33833264: goto lbl_02044130;
                            }
                        }
                    }
                    else if (jtTarget <= 33833622u)
                    {
                        if (jtTarget <= 33833304u)
                        {
                            if (jtTarget <= 33833276u)
                            {
                                switch (jtTarget)
                                {
                                    // 33833268 = 0x02044134, where the slot counter is stored.
                                    // Entering there stores R0 at sp+20 as the new counter.
                                    case 33833268: goto lbl_02044134;
                                    case 33833276: goto lbl_0204413C;
                                }
                            }
                            else
                            {
                                switch (jtTarget)
                                {
                                    case 33833284: goto lbl_02044144;
                                    case 33833304: goto lbl_02044158;
                                }
                            }
                        }
                        else if (jtTarget <= 33833400u)
                        {
                            switch (jtTarget)
                            {
                                case 33833310: goto lbl_0204415E;
                                case 33833400: goto lbl_020441B8;
                            }
                        }
                        else
                        {
                            switch (jtTarget)
                            {
                                case 33833544: goto lbl_02044248;
                                case 33833550: goto lbl_0204424E;
                                // 33833622 = 0x02044296, the head of the counting loop.
                                case 33833622: goto lbl_02044296;
                            }
                        }
                    }
                    else if (jtTarget <= 33833778u)
                    {
                        if (jtTarget <= 33833750u)
                        {
                            switch (jtTarget)
                            {
                                case 33833732: goto lbl_02044304;
                                case 33833750: goto lbl_02044316;
                            }
                        }
                        else
                        {
                            switch (jtTarget)
                            {
                                case 33833766: goto lbl_02044326;
                                case 33833778: goto lbl_02044332;
                            }
                        }
                    }
                    else if (jtTarget <= 33833842u)
                    {
                        switch (jtTarget)
                        {
                            case 33833834: goto lbl_0204436A;
                            case 33833842: goto lbl_02044372;
                        }
                    }
                    else
                    {
                        switch (jtTarget)
                        {
                            case 33833896: goto lbl_020443A8;
                            // 33833908 = 0x020443B4, the start of the exit path, where the result
                            // is read from 0x021A4820.
                            case 33833908: goto lbl_020443B4;
                            // 33833928 = 0x020443C8 is the highest address in the table. It is
                            // where the cleanup calls begin.
                            case 33833928: goto lbl_020443C8;
                        }
                    }
                    // The range starts at 33832530 = 0x02043E52 and ends at 33832530 + 1486 =
                    // 0x02044420. A target inside that span that matched no label above raises an
                    // error instead of running on. The entry address 0x02043E50 lies below the
                    // span.
                    if (jtTarget - 33832530u < 1486u)
                    {
                        // One unsigned compare checks both ends of the range. For 0x02043E50 the
                        // subtraction wraps to 0xFFFFFFFE, which fails the test. The second
                        // argument, 33833984, is 0x02044400.
                        throw Recomp.JumpError(nameof(FUN_02043E50), 33833984u, result_180);
                    }
                    // A target outside this routine goes through IndirectJump. The R14 value read
                    // just before is then passed to TailJump together with the entry target.
                    uint jtSavedRetAddr = ctx.R14;
                    // IndirectJump receives the popped value with bit 0 intact, while the range
                    // checks above used it with bit 0 cleared.
                    Recomp.IndirectJump(ctx, result_180);
                    // After TailJump returns, execution continues to the CPSR write below, as it
                    // does after a normal return.
                    Recomp.TailJump(ctx, jtSavedRetAddr, target);
                }
                // The CPSR T bit (bit 5) takes bit 0 of the popped return address, and every other
                // CPSR bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((result_180 & 1u) << 5), 0xFF);
            }
        }
    }
}
