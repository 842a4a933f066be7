/*
 * Runs an ARM9 routine against the register context in ctx. It walks a zero-terminated byte
 * sequence whose base address sits at sp+64 and builds an output byte buffer, with R4 indexing the
 * input, R5 counting output bytes and R7 pointing at the buffer. Ordinary bytes are copied one for
 * one, and a pair of 37 bytes yields a single 37. A 37 followed by any other byte starts a
 * directive: it is checked, measured and given a larger buffer, then expanded by further calls
 * that all receive the incoming R0, held in R6. The final length and buffer address are stored
 * through the addresses that arrived in R2 and R3, while failure paths end instead with a value
 * from FUN_020A5B64 or with ~0. Each FUN_ call is bracketed by PushActiveCall and PopActiveCall,
 * and the entry resume chain, TryResumeAt and the epilogue's address switch let execution re-enter
 * at those call sites and block addresses.
 */
using LibRecomp;
using Mem = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Ld = LibRecomp.ARM9.Loads;
using C = LibRecomp.ARM9.CPUTiming;
using Rc = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs and outputs travel in ctx. Incoming R0 is copied to R6 and given to most
        /// calls. Incoming R1 goes to the first two calls and seeds the counter at sp+40 as R1 + 1.
        /// Incoming R2 and R3 are addresses kept at sp+4 and sp+8 for the results. On exit R0 is 0
        /// after a full scan, ~0 when R4 is negative at L28, or the value FUN_020A5B64 returned
        /// when the path through L8 and L9 is taken.
        /// </summary>
        public static void FUN_020B1DB0(RecompContext ctx)
        {
            // Reported before the resume chain, so both a fresh entry and a resumed one note the
            // entry address 34282928, which is also the address the first block passes to
            // NoteBlock.
            Rc.NoteEntry(34282928u);
            // Entry R14 with bit 0 cleared. R14 itself is overwritten before every call, so the
            // epilogue compares each popped return address against this copy to recognise a normal
            // return to the caller.
            uint lr = ctx.R14 & ~1u;
            // With a resume pending, the first address that TakePendingResume accepts sends
            // control straight to its label and skips the prologue, so R13 must already point at
            // the 88-byte local area this routine built. Each address is either a call site given
            // to PushActiveCall, whose label sits just past the call, or a block or jump-target
            // address; if none is accepted, the prologue runs as on a fresh entry.
            if (Rc.HasPendingResume)
            {
                // 34282946 is the site passed to PushActiveCall around the first FUN_020A5134
                // call, so resuming there continues at L0 as if that call had just returned.
                if (Rc.TakePendingResume(34282946u))
                    goto L0;
                if (Rc.TakePendingResume(34282954u))
                    goto L1;
                if (Rc.TakePendingResume(34282966u))
                    goto L2;
                if (Rc.TakePendingResume(34282984u))
                    goto L3;
                if (Rc.TakePendingResume(34283006u))
                    goto L4;
                if (Rc.TakePendingResume(34283018u))
                    goto L5;
                if (Rc.TakePendingResume(34283036u))
                    goto L6;
                if (Rc.TakePendingResume(34283042u))
                    goto L7;
                if (Rc.TakePendingResume(34283052u))
                    goto L8;
                if (Rc.TakePendingResume(34283056u))
                    goto L9;
                if (Rc.TakePendingResume(34283058u))
                    goto L10;
                if (Rc.TakePendingResume(34283076u))
                    goto L11;
                if (Rc.TakePendingResume(34283078u))
                    goto L12;
                if (Rc.TakePendingResume(34283088u))
                    goto L13;
                if (Rc.TakePendingResume(34283094u))
                    goto L14;
                if (Rc.TakePendingResume(34283112u))
                    goto L15;
                if (Rc.TakePendingResume(34283116u))
                    goto L16;
                if (Rc.TakePendingResume(34283120u))
                    goto L17;
                if (Rc.TakePendingResume(34283136u))
                    goto L18;
                if (Rc.TakePendingResume(34283158u))
                    goto L19;
                if (Rc.TakePendingResume(34283160u))
                    goto L20;
                if (Rc.TakePendingResume(34283174u))
                    goto L21;
                if (Rc.TakePendingResume(34283194u))
                    goto L22;
                if (Rc.TakePendingResume(34283204u))
                    goto L23;
                if (Rc.TakePendingResume(34283222u))
                    goto L24;
                if (Rc.TakePendingResume(34283228u))
                    goto L25;
                if (Rc.TakePendingResume(34283242u))
                    goto L26;
                if (Rc.TakePendingResume(34283258u))
                    goto L27;
                if (Rc.TakePendingResume(34283266u))
                    goto L28;
                if (Rc.TakePendingResume(34283276u))
                    goto L29;
                if (Rc.TakePendingResume(34283302u))
                    goto L30;
                if (Rc.TakePendingResume(34283310u))
                    goto L31;
                if (Rc.TakePendingResume(34283370u))
                    goto L32;
                if (Rc.TakePendingResume(34283380u))
                    goto L33;
                if (Rc.TakePendingResume(34283390u))
                    goto L34;
                if (Rc.TakePendingResume(34283398u))
                    goto L35;
                if (Rc.TakePendingResume(34283406u))
                    goto L36;
                if (Rc.TakePendingResume(34283410u))
                    goto L37;
                if (Rc.TakePendingResume(34283420u))
                    goto L38;
                if (Rc.TakePendingResume(34283430u))
                    goto L39;
                if (Rc.TakePendingResume(34283440u))
                    goto L40;
                if (Rc.TakePendingResume(34283450u))
                    goto L41;
                if (Rc.TakePendingResume(34283460u))
                    goto L42;
                if (Rc.TakePendingResume(34283470u))
                    goto L43;
                if (Rc.TakePendingResume(34283476u))
                    goto L44;
                if (Rc.TakePendingResume(34283494u))
                    goto L45;
                if (Rc.TakePendingResume(34283518u))
                    goto L46;
                if (Rc.TakePendingResume(34283526u))
                    goto L47;
                if (Rc.TakePendingResume(34283532u))
                    goto L48;
                if (Rc.TakePendingResume(34283540u))
                    goto L49;
                if (Rc.TakePendingResume(34283544u))
                    goto L50;
                if (Rc.TakePendingResume(34283546u))
                    goto L51;
                if (Rc.TakePendingResume(34283552u))
                    goto L52;
                if (Rc.TakePendingResume(34283564u))
                    goto L53;
                if (Rc.TakePendingResume(34283576u))
                    goto L54;
            }
            // The first block's fetch cost is added to Scheduler.Cycles before the event check, so
            // an event that falls due within this block is handled before the prologue writes any
            // memory.
            Scheduler.Cycles += C.FetchCycles(34282912u, 8, true) + C.FetchCycles(34282944u, 1, true);
            Rc.NoteBlock(ctx, 34282928u);
            // HandleEvents runs only once the running total reaches Scheduler.NextEvent. The same
            // test sits at the heads of the loop blocks L3, L11, L14 and L21, so long inputs keep
            // reaching it.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Rc.HandleEvents(ctx, 34282928u);
            // Pushes R3, R4, R5, R6, R7 and R14 as six words from sp-24 upward, lowest register at
            // the lowest address. L54 reads them back from the same offsets in the same order,
            // taking the saved R14 as the return address.
            uint sp = ctx.R13;
            uint ea = sp - 24;
            Mem.Write32(ea, ctx.R3);
            Mem.Write32(ea + 4, ctx.R4);
            Mem.Write32(ea + 8, ctx.R5);
            Mem.Write32(ea + 12, ctx.R6);
            Mem.Write32(ea + 16, ctx.R7);
            Mem.Write32(ea + 20, ctx.R14);
            // The six stores hit consecutive words, so C.SequentialSaving for that run is taken
            // off the cycle total; the epilogue does the same for its six loads.
            Scheduler.Cycles -= C.SequentialSaving(ea, 6, true);
            ctx.R13 = sp - 24;
            // Locals used below: sp+0, sp+4 and sp+8 hold incoming R1, R2 and R3; sp+12 and sp+16
            // hold the byte under test in the two collection loops; sp+20 a pointer into the
            // input; sp+24 the index just past the 37 byte; sp+28 the input base; sp+32 a tag of
            // 102, 105 or 115; sp+36 a number built from the collections; sp+40 a counter; sp+44 a
            // size; sp+48 a small byte buffer; sp+52, sp+56, sp+60 and sp+64 slots whose addresses
            // are passed in R2; sp+68 a per-directive byte buffer.
            ctx.R13 = ctx.R13 - 88;
            // Incoming R2 and R3 (the latter at 158) are parked in the frame because R2 is
            // repointed just below and R1 to R3 serve as call arguments throughout. L53 reads sp+4
            // and sp+8 back as the addresses that receive the length and the buffer address.
            Mem.Write32(ctx.R13 + 4, ctx.R2);
            Mem.Write32(ctx.R13, ctx.R1);
            // The first FUN_020A5134 call gets the address sp+64 in R2. From here on, the word at
            // sp+64 is read as the base address of the input bytes at L4, L10, L29 and L52.
            ctx.R2 = ctx.R13 + 64;
            // Adding zero copies R0 into R6 while setting N and Z from it; C and V always come out
            // false, since adding zero can neither carry nor overflow. R6 is not written again
            // until the epilogue restores it, and the same idiom recurs wherever R6 is loaded into
            // R0.
            uint rn = ctx.R0;
            uint op2 = 0;
            uint rd = unchecked(rn + op2);
            ctx.N = (int)rd < 0;
            ctx.Z = rd == 0;
            ctx.C = rd < rn;
            ctx.V = (int)((rn ^ rd) & (op2 ^ rd)) < 0;
            ctx.R6 = rd;
            Mem.Write32(ctx.R13 + 8, ctx.R3);
            Scheduler.Cycles += C.JumpCycles(34230580u, true);
            // R14 is the call site 34282946 plus 1, with bit 0 set, matching how the epilogue
            // reads return addresses. The same site is given to PushActiveCall, to the resume
            // chain and to TryResumeAt.
            ctx.R14 = 34282947u;
            Rc.PushActiveCall(34282946u);
            FUN_020A5134(ctx);
            Rc.PopActiveCall();
            // While unwinding, a site that TryResumeAt does not accept makes this method return at
            // once without the epilogue, so R13 still points into this routine's frame. Otherwise
            // execution carries on at L0 exactly as after an ordinary return. Every later call
            // site follows the same pattern.
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34282946u))
                return;
        L0:
            Scheduler.Cycles += C.FetchCycles(34282944u, 4, true);
            // The second call gets the same R0, taken from R6, and the same incoming R1, reloaded
            // from sp+0.
            ctx.R1 = Ld.Word(ctx.R13);
            uint rn1 = ctx.R6;
            uint op21 = 0;
            uint rd1 = unchecked(rn1 + op21);
            ctx.N = (int)rd1 < 0;
            ctx.Z = rd1 == 0;
            ctx.C = rd1 < rn1;
            ctx.V = (int)((rn1 ^ rd1) & (op21 ^ rd1)) < 0;
            ctx.R0 = rd1;
            Scheduler.Cycles += C.JumpCycles(34230704u, true);
            ctx.R14 = 34282955u;
            Rc.PushActiveCall(34282954u);
            FUN_020A51B0(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34282954u))
                return;
        L1:
            Scheduler.Cycles += C.FetchCycles(34282944u, 6, true);
            // The result plus 2 becomes the buffer size kept at sp+44. FUN_020A5E40 receives it in
            // R1 with R6 in R0, and its result becomes the output base at L2. For example, a
            // result of 10 gives a size of 12.
            ctx.R0 = ctx.R0 + 2;
            Mem.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R1 = Ld.Word(ctx.R13 + 44);
            uint rn2 = ctx.R6;
            uint op22 = 0;
            uint rd2 = unchecked(rn2 + op22);
            ctx.N = (int)rd2 < 0;
            ctx.Z = rd2 == 0;
            ctx.C = rd2 < rn2;
            ctx.V = (int)((rn2 ^ rd2) & (op22 ^ rd2)) < 0;
            ctx.R0 = rd2;
            Scheduler.Cycles += C.JumpCycles(34233920u, true);
            ctx.R14 = 34282967u;
            Rc.PushActiveCall(34282966u);
            FUN_020A5E40(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34282966u))
                return;
        L2:
            Scheduler.Cycles += C.FetchCycles(34282944u, 5, true) + C.FetchCycles(34282976u, 4, true);
            // R7 now holds the output base and R5 the number of bytes written so far, so output
            // byte n lives at R7 + n. The counter at sp+40 starts at incoming R1 + 1 (an incoming
            // R1 of 3 gives 4), R4 indexes the input from 0, and sp+36 starts at 0.
            ctx.R7 = ctx.R0;
            ctx.R0 = Ld.Word(ctx.R13);
            ctx.R4 = 0;
            ctx.R0 = ctx.R0 + 1;
            Mem.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = 0;
            ctx.R5 = 0;
            Mem.Write32(ctx.R13 + 36, ctx.R0);
            // Entering at the test L52 means an input whose first byte is zero goes straight to
            // L53, yielding length 0 with only a terminating zero written.
            Scheduler.Cycles += C.JumpCycles(34283552u, true);
            goto L52;
        L3:
            Scheduler.Cycles += C.FetchCycles(34282976u, 2, true);
            Rc.NoteBlock(ctx, 34282984u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Rc.HandleEvents(ctx, 34282984u);
            // R1 is the sign-extended current byte loaded at L52, and R0 still holds its address.
            // A byte of 37 goes to L5; any other byte is copied at L4.
            uint subValue = ctx.R1 - 37u;
            ctx.Z = subValue == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283018u, true);
                goto L5;
            }
            Scheduler.Cycles += C.FetchCycles(34282976u, 3, true);
            // Before a copy, the output length R5 is compared signed with the size at sp+44. If R5
            // is below it, the copy goes ahead directly. Otherwise FUN_0200DFC8 is called first,
            // with three constant addresses in R0 to R2 and 82 in R3. Control reaches L4 either
            // way.
            ctx.R0 = Ld.Word(ctx.R13 + 44);
            uint rn3 = ctx.R5;
            uint op23 = ctx.R0;
            uint result = unchecked(rn3 - op23);
            ctx.N = (int)result < 0;
            ctx.C = rn3 >= op23;
            ctx.V = (int)((rn3 ^ op23) & (rn3 ^ result)) < 0;
            // N != V after the subtraction is a signed less-than. R5 = 5 against a size of 12
            // gives -7 with no overflow, so N is set, V is clear, and the branch is taken.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283006u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34282976u, 6, true);
                Scheduler.Cycles += C.ReadWordCycles(34283580u);
                ctx.R0 = 34647697u;
                Scheduler.Cycles += C.ReadWordCycles(34283584u);
                ctx.R1 = 34647711u;
                Scheduler.Cycles += C.ReadWordCycles(34283588u);
                ctx.R2 = 34647684u;
                uint imm = 82u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R3 = imm;
                Scheduler.Cycles += C.JumpCycles(33611720u, true);
                ctx.R14 = 34283007u;
                Rc.PushActiveCall(34283006u);
                Funcs.FUN_0200DFC8(ctx);
                Rc.PopActiveCall();
                if (Rc.IsUnwinding && !Rc.TryResumeAt(34283006u))
                    return;
            }
        L4:
            Scheduler.Cycles += C.FetchCycles(34282976u, 1, true) + C.FetchCycles(34283008u, 5, true);
            // R0 was overwritten by the size load, so the input base is reloaded from sp+64. Only
            // the low 8 bits reach the output, so sign-extending the byte does not change what is
            // stored. R4 and R5 each advance by one.
            ctx.R0 = Ld.Word(ctx.R13 + 64);
            ctx.R0 = (uint)(sbyte)Mem.Read8(ctx.R0 + ctx.R4);
            ctx.R4 = ctx.R4 + 1;
            Mem.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0);
            ctx.R5 = ctx.R5 + 1;
            Scheduler.Cycles += C.JumpCycles(34283552u, true);
            goto L52;
        L5:
            Scheduler.Cycles += C.FetchCycles(34283008u, 4, true);
            // R0 is still the current byte's address from L52, so this reads the following byte.
            // When it is also 37, one 37 is written and R4 moves on by 2: input 37, 37, 9 starting
            // at index 0 yields a single 37 and leaves R4 at 2.
            ctx.R1 = 1;
            ctx.R0 = (uint)(sbyte)Mem.Read8(ctx.R0 + ctx.R1);
            uint subValue1 = ctx.R0 - 37u;
            ctx.Z = subValue1 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283036u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283008u, 5, true);
                ctx.R0 = 37;
                Mem.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0);
                ctx.R5 = ctx.R5 + 1;
                ctx.R4 = ctx.R4 + 2;
                Scheduler.Cycles += C.JumpCycles(34283552u, true);
                goto L52;
            }
        L6:
            Scheduler.Cycles += C.FetchCycles(34283008u, 2, true) + C.FetchCycles(34283040u, 1, true);
            // A byte after 37 that is not 37 opens a directive. FUN_020A532C is called with R6,
            // and its result is compared with the counter at sp+40 at L7.
            uint rn4 = ctx.R6;
            uint op24 = 0;
            uint rd6 = unchecked(rn4 + op24);
            ctx.N = (int)rd6 < 0;
            ctx.Z = rd6 == 0;
            ctx.C = rd6 < rn4;
            ctx.V = (int)((rn4 ^ rd6) & (op24 ^ rd6)) < 0;
            ctx.R0 = rd6;
            Scheduler.Cycles += C.JumpCycles(34231084u, true);
            ctx.R14 = 34283043u;
            Rc.PushActiveCall(34283042u);
            FUN_020A532C(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283042u))
                return;
        L7:
            Scheduler.Cycles += C.FetchCycles(34283040u, 3, true);
            ctx.R1 = Ld.Word(ctx.R13 + 40);
            uint rn5 = ctx.R1;
            uint op25 = ctx.R0;
            uint result1 = unchecked(rn5 - op25);
            ctx.N = (int)result1 < 0;
            ctx.Z = result1 == 0u;
            ctx.V = (int)((rn5 ^ op25) & (rn5 ^ result1)) < 0;
            // Z || N != V is a signed less-or-equal. When the counter at sp+40 is at most the
            // returned value, the directive is parsed at L10. Otherwise R1 gets a constant address
            // and R0 the R6 value, and control falls into L8. For example, a counter of 4 against
            // a result of 3 gives 1, which is positive and nonzero, so the failure path is taken.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283058u, true);
                goto L10;
            }
            Scheduler.Cycles += C.FetchCycles(34283040u, 2, true);
            Scheduler.Cycles += C.ReadWordCycles(34283592u);
            ctx.R1 = 34647727u;
            uint rn6 = ctx.R6;
            uint op26 = 0;
            uint rd7 = unchecked(rn6 + op26);
            ctx.N = (int)rd7 < 0;
            ctx.Z = rd7 == 0;
            ctx.C = rd7 < rn6;
            ctx.V = (int)((rn6 ^ rd7) & (op26 ^ rd7)) < 0;
            ctx.R0 = rd7;
        // Shared failure call: L7, L33, L38, L41 and L43 arrive here with R0 = R6 and a different
        // constant address in R1. After FUN_020A5B64 returns, L9 jumps to the epilogue, so its R0
        // becomes this routine's return value and no length or buffer address is stored.
        L8:
            Scheduler.Cycles += C.FetchCycles(34283040u, 2, true);
            Rc.NoteBlock(ctx, 34283052u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Rc.HandleEvents(ctx, 34283052u);
            Scheduler.Cycles += C.JumpCycles(34233188u, true);
            ctx.R14 = 34283057u;
            Rc.PushActiveCall(34283056u);
            FUN_020A5B64(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283056u))
                return;
        L9:
            Scheduler.Cycles += C.FetchCycles(34283040u, 1, true);
            Scheduler.Cycles += C.JumpCycles(34283576u, true);
            goto L54;
        // Starts a directive. R4 steps past the 37, the input base is copied to sp+28, and the
        // start index is kept at sp+24 (a 37 at index 4 gives 5). The 37 itself is written as the
        // first byte of the buffer at sp+68, reached as sp+48 + 20.
        L10:
            Scheduler.Cycles += C.FetchCycles(34283040u, 7, true) + C.FetchCycles(34283072u, 2, true);
            ctx.R0 = Ld.Word(ctx.R13 + 64);
            uint rn7 = ctx.R4;
            uint op27 = 1;
            uint rd9 = unchecked(rn7 + op27);
            ctx.C = rd9 < rn7;
            ctx.V = (int)((rn7 ^ rd9) & (op27 ^ rd9)) < 0;
            ctx.R4 = rd9;
            Mem.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R1 = 37;
            ctx.R0 = ctx.R13 + 48;
            uint lhs = 0;
            ctx.N = (int)lhs < 0;
            ctx.Z = lhs == 0;
            // R7 is reused as the fill count of the sp+48 buffer and as the directive length, so
            // the output base it held is gone until L44 obtains a new one from FUN_020A5E40. No
            // code between here and L44 writes through R7 as a base.
            ctx.R7 = lhs;
            Mem.Write32(ctx.R13 + 24, ctx.R4);
            Mem.Write8(ctx.R0 + 20, (byte)ctx.R1);
            Scheduler.Cycles += C.JumpCycles(34283078u, true);
            goto L12;
        L11:
            Scheduler.Cycles += C.FetchCycles(34283072u, 1, true);
            Rc.NoteBlock(ctx, 34283076u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Rc.HandleEvents(ctx, 34283076u);
            uint rn8 = ctx.R4;
            uint op28 = 1;
            uint rd10 = unchecked(rn8 + op28);
            ctx.N = (int)rd10 < 0;
            ctx.Z = rd10 == 0;
            ctx.C = rd10 < rn8;
            ctx.V = (int)((rn8 ^ rd10) & (op28 ^ rd10)) < 0;
            ctx.R4 = rd10;
        L12:
            Scheduler.Cycles += C.FetchCycles(34283072u, 5, true);
            ctx.R1 = Ld.Word(ctx.R13 + 28);
            Scheduler.Cycles += C.ReadWordCycles(34283596u);
            ctx.R0 = 34647776u;
            ctx.R1 = (uint)(sbyte)Mem.Read8(ctx.R1 + ctx.R4);
            Scheduler.Cycles += C.JumpCycles(33619648u, true);
            ctx.R14 = 34283089u;
            Rc.PushActiveCall(34283088u);
            Funcs.FUN_0200FEC0(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283088u))
                return;
        L13:
            Scheduler.Cycles += C.FetchCycles(34283072u, 2, true);
            uint imm1 = ctx.R0;
            ctx.Z = imm1 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283076u, true);
                goto L11;
            }
            Scheduler.Cycles += C.FetchCycles(34283072u, 1, true);
            Scheduler.Cycles += C.JumpCycles(34283120u, true);
            goto L17;
        // Appends the accepted byte to the sp+48 buffer and counts it in R7. A third accepted byte
        // is still stored at sp+50, but R7 then becomes 3 and 3 - 3 = 0 is not negative. Control
        // therefore leaves through L15 with a constant address in R1 instead of looping back to
        // L17.
        L14:
            Scheduler.Cycles += C.FetchCycles(34283072u, 5, true) + C.FetchCycles(34283104u, 2, true);
            Rc.NoteBlock(ctx, 34283094u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Rc.HandleEvents(ctx, 34283094u);
            ctx.R1 = Ld.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R13 + 48;
            Mem.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            ctx.R7 = ctx.R7 + 1;
            ctx.R4 = ctx.R4 + 1;
            uint rn9 = ctx.R7;
            uint op29 = 3;
            uint result2 = unchecked(rn9 - op29);
            ctx.N = (int)result2 < 0;
            ctx.V = (int)((rn9 ^ op29) & (rn9 ^ result2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283120u, true);
                goto L17;
            }
            Scheduler.Cycles += C.FetchCycles(34283104u, 2, true);
            Scheduler.Cycles += C.ReadWordCycles(34283600u);
            ctx.R1 = 34647782u;
            uint rn10 = ctx.R6;
            uint op210 = 0;
            uint rd12 = unchecked(rn10 + op210);
            ctx.N = (int)rd12 < 0;
            ctx.Z = rd12 == 0;
            ctx.C = rd12 < rn10;
            ctx.V = (int)((rn10 ^ rd12) & (op210 ^ rd12)) < 0;
            ctx.R0 = rd12;
        // Second shared failure call, reached from L14, L21 and L25 with R0 = R6 and a constant
        // address in R1. Its result is moved into R4 at L16 and tested at L28. A negative value
        // ends the routine with ~0, and any other value is used from L29 on as the input index.
        L15:
            Scheduler.Cycles += C.FetchCycles(34283104u, 2, true);
            Rc.NoteBlock(ctx, 34283112u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Rc.HandleEvents(ctx, 34283112u);
            Scheduler.Cycles += C.JumpCycles(34233188u, true);
            ctx.R14 = 34283117u;
            Rc.PushActiveCall(34283116u);
            FUN_020A5B64(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283116u))
                return;
        L16:
            Scheduler.Cycles += C.FetchCycles(34283104u, 2, true);
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += C.JumpCycles(34283266u, true);
            goto L28;
        L17:
            Scheduler.Cycles += C.FetchCycles(34283104u, 8, true);
            // The address of the byte under test goes to sp+20 and the byte itself to sp+16. They
            // are kept in the frame because L14 stores the byte and L20 re-reads through the
            // address after the FUN_020B1D98 call. A nonzero result sends control to L14, and zero
            // sends it to the terminator code after L18.
            ctx.R0 = Ld.Word(ctx.R13 + 28);
            uint rn11 = ctx.R0;
            uint op211 = ctx.R4;
            uint rd14 = unchecked(rn11 + op211);
            ctx.N = (int)rd14 < 0;
            ctx.Z = rd14 == 0u;
            ctx.C = rd14 < rn11;
            ctx.V = (int)((rn11 ^ rd14) & (op211 ^ rd14)) < 0;
            ctx.R0 = rd14;
            Mem.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = Ld.Word(ctx.R13 + 28);
            ctx.R0 = (uint)(sbyte)Mem.Read8(ctx.R0 + ctx.R4);
            Mem.Write32(ctx.R13 + 16, ctx.R0);
            Scheduler.Cycles += C.JumpCycles(34282904u, true);
            ctx.R14 = 34283137u;
            Rc.PushActiveCall(34283136u);
            FUN_020B1D98(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283136u))
                return;
        L18:
            Scheduler.Cycles += C.FetchCycles(34283136u, 2, true);
            uint imm2 = ctx.R0;
            ctx.Z = imm2 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283094u, true);
                goto L14;
            }
            Scheduler.Cycles += C.FetchCycles(34283136u, 7, true);
            // sp+36 is reset to 0, and the collected bytes are closed with a zero byte at sp+48 +
            // R7. R7 is never negative here, so the signed less-or-equal test below only catches
            // R7 = 0. In that case no conversion call is made and sp+36 stays 0.
            ctx.R0 = 0;
            Mem.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R1 = Ld.Word(ctx.R13 + 36);
            ctx.R0 = ctx.R13 + 48;
            Mem.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            uint rn12 = ctx.R7;
            uint op212 = 0;
            uint result3 = unchecked(rn12 - op212);
            ctx.N = (int)result3 < 0;
            ctx.Z = result3 == 0u;
            ctx.C = rn12 >= op212;
            ctx.V = (int)((rn12 ^ op212) & (rn12 ^ result3)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283160u, true);
                goto L20;
            }
            Scheduler.Cycles += C.FetchCycles(34283136u, 2, true);
            // FUN_02010C80 receives the buffer address sp+48, still in R0, and L19 stores its
            // result at sp+36.
            Scheduler.Cycles += C.JumpCycles(33623168u, true);
            ctx.R14 = 34283159u;
            Rc.PushActiveCall(34283158u);
            FUN_02010C80(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283158u))
                return;
        L19:
            Scheduler.Cycles += C.FetchCycles(34283136u, 1, true);
            Mem.Write32(ctx.R13 + 36, ctx.R0);
        // Re-reads the byte that stopped the first collection through the pointer at sp+20. R7 is
        // reset to 0 first, serving both as the offset for that read and as the fill count for the
        // second collection. A byte of 46 is stepped over and starts the second collection at L22;
        // any other byte skips to L25.
        L20:
            Scheduler.Cycles += C.FetchCycles(34283136u, 4, true) + C.FetchCycles(34283168u, 1, true);
            ctx.R0 = Ld.Word(ctx.R13 + 20);
            ctx.R7 = 0;
            ctx.R0 = (uint)(sbyte)Mem.Read8(ctx.R0 + ctx.R7);
            uint imm3 = ctx.R0 - 46u;
            ctx.Z = imm3 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283228u, true);
                goto L25;
            }
            Scheduler.Cycles += C.FetchCycles(34283168u, 2, true);
            uint rn13 = ctx.R4;
            uint op213 = 1;
            uint rd15 = unchecked(rn13 + op213);
            ctx.N = (int)rd15 < 0;
            ctx.Z = rd15 == 0u;
            ctx.C = rd15 < rn13;
            ctx.V = (int)((rn13 ^ rd15) & (op213 ^ rd15)) < 0;
            ctx.R4 = rd15;
            Scheduler.Cycles += C.JumpCycles(34283194u, true);
            goto L22;
        L21:
            Scheduler.Cycles += C.FetchCycles(34283168u, 7, true);
            Rc.NoteBlock(ctx, 34283174u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Rc.HandleEvents(ctx, 34283174u);
            // Mirrors L14 for the second collection, keeping the byte at sp+12 instead of sp+16
            // and overwriting the sp+48 buffer from offset 0. Three accepted bytes again lead to
            // L15, this time with the constant 34647804 in R1.
            ctx.R1 = Ld.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R13 + 48;
            Mem.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            ctx.R7 = ctx.R7 + 1;
            ctx.R4 = ctx.R4 + 1;
            uint rn14 = ctx.R7;
            uint op214 = 3;
            uint result4 = unchecked(rn14 - op214);
            ctx.N = (int)result4 < 0;
            ctx.Z = result4 == 0u;
            ctx.C = rn14 >= op214;
            ctx.V = (int)((rn14 ^ op214) & (rn14 ^ result4)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283194u, true);
                goto L22;
            }
            Scheduler.Cycles += C.FetchCycles(34283168u, 3, true);
            uint rn15 = ctx.R6;
            uint op215 = 0;
            uint rd16 = unchecked(rn15 + op215);
            ctx.N = (int)rd16 < 0;
            ctx.Z = rd16 == 0u;
            ctx.C = rd16 < rn15;
            ctx.V = (int)((rn15 ^ rd16) & (op215 ^ rd16)) < 0;
            ctx.R0 = rd16;
            Scheduler.Cycles += C.ReadWordCycles(34283604u);
            ctx.R1 = 34647804u;
            Scheduler.Cycles += C.JumpCycles(34283112u, true);
            goto L15;
        L22:
            Scheduler.Cycles += C.FetchCycles(34283168u, 3, true) + C.FetchCycles(34283200u, 2, true);
            // Saves the current byte at sp+12 and tests it with FUN_020B1D98, as L17 does for the
            // first collection, but without updating sp+20.
            ctx.R0 = Ld.Word(ctx.R13 + 28);
            ctx.R0 = (uint)(sbyte)Mem.Read8(ctx.R0 + ctx.R4);
            Mem.Write32(ctx.R13 + 12, ctx.R0);
            Scheduler.Cycles += C.JumpCycles(34282904u, true);
            ctx.R14 = 34283205u;
            Rc.PushActiveCall(34283204u);
            FUN_020B1D98(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283204u))
                return;
        L23:
            Scheduler.Cycles += C.FetchCycles(34283200u, 2, true);
            uint imm4 = ctx.R0;
            ctx.Z = imm4 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283174u, true);
                goto L21;
            }
            Scheduler.Cycles += C.FetchCycles(34283200u, 5, true);
            // Closes the second collection with a zero byte. When at least one byte was collected,
            // FUN_02010C80 is called on sp+48 and L24 adds its result to sp+36. For example,
            // results of 5 from the first call and 3 from the second leave 8 there.
            ctx.R1 = 0;
            ctx.R0 = ctx.R13 + 48;
            Mem.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            uint rn16 = ctx.R7;
            uint op216 = 0;
            uint result5 = unchecked(rn16 - op216);
            ctx.N = (int)result5 < 0;
            ctx.Z = result5 == 0u;
            ctx.C = rn16 >= op216;
            ctx.V = (int)((rn16 ^ op216) & (rn16 ^ result5)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283228u, true);
                goto L25;
            }
            Scheduler.Cycles += C.FetchCycles(34283200u, 2, true);
            Scheduler.Cycles += C.JumpCycles(33623168u, true);
            ctx.R14 = 34283223u;
            Rc.PushActiveCall(34283222u);
            FUN_02010C80(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283222u))
                return;
        L24:
            Scheduler.Cycles += C.FetchCycles(34283200u, 3, true);
            ctx.R1 = Ld.Word(ctx.R13 + 36);
            ctx.R0 = ctx.R1 + ctx.R0;
            Mem.Write32(ctx.R13 + 36, ctx.R0);
        L25:
            Scheduler.Cycles += C.FetchCycles(34283200u, 2, true) + C.FetchCycles(34283232u, 2, true);
            // R7 becomes the number of bytes from just after the 37 up to the current byte: a
            // start of 5 at sp+24 with R4 = 9 gives 4. A count above 20 sends control to L15 with
            // a constant address; 20 or fewer continues at L26.
            ctx.R0 = Ld.Word(ctx.R13 + 24);
            ctx.R7 = ctx.R4 - ctx.R0;
            uint rn17 = ctx.R7;
            uint op217 = 20u;
            uint result6 = unchecked(rn17 - op217);
            ctx.N = (int)result6 < 0;
            ctx.Z = result6 == 0u;
            ctx.V = (int)((rn17 ^ op217) & (rn17 ^ result6)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283242u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283232u, 3, true);
                uint rn18 = ctx.R6;
                uint op218 = 0;
                uint rd18 = unchecked(rn18 + op218);
                ctx.N = (int)rd18 < 0;
                ctx.Z = rd18 == 0u;
                ctx.C = rd18 < rn18;
                ctx.V = (int)((rn18 ^ rd18) & (op218 ^ rd18)) < 0;
                ctx.R0 = rd18;
                Scheduler.Cycles += C.ReadWordCycles(34283608u);
                ctx.R1 = 34647830u;
                Scheduler.Cycles += C.JumpCycles(34283112u, true);
                goto L15;
            }
        // Calls FUN_0200E468 with R0 = sp+69 (just past the 37 at sp+68), R1 = the input address
        // at index sp+24, and R2 = R7 + 1, a count that includes the current byte. L27 then writes
        // a zero byte at sp+68 + R7 + 2, right after R7 + 1 bytes starting at sp+69. With R7 = 4
        // those bytes are sp+69 to sp+73 and the zero lands at sp+74.
        L26:
            Scheduler.Cycles += C.FetchCycles(34283232u, 8, true);
            ctx.R2 = Ld.Word(ctx.R13 + 28);
            ctx.R1 = Ld.Word(ctx.R13 + 24);
            ctx.R0 = ctx.R13 + 68;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R0 = ctx.R0 + 1;
            uint rn19 = ctx.R7;
            uint op219 = 1;
            uint rd19 = unchecked(rn19 + op219);
            ctx.N = (int)rd19 < 0;
            ctx.Z = rd19 == 0u;
            ctx.C = rd19 < rn19;
            ctx.V = (int)((rn19 ^ rd19) & (op219 ^ rd19)) < 0;
            ctx.R2 = rd19;
            Scheduler.Cycles += C.JumpCycles(33612904u, true);
            ctx.R14 = 34283259u;
            Rc.PushActiveCall(34283258u);
            Funcs.FUN_0200E468(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283258u))
                return;
        L27:
            Scheduler.Cycles += C.FetchCycles(34283232u, 3, true) + C.FetchCycles(34283264u, 1, true);
            ctx.R1 = ctx.R13 + 68;
            ctx.R0 = 0;
            ctx.R1 = ctx.R1 + ctx.R7;
            Mem.Write8(ctx.R1 + 2, (byte)ctx.R0);
        // Signed test of R4 against 0. After L27, R4 is the current input index; after L16, it is
        // the FUN_020A5B64 result. A negative R4 sets R0 = ~0 (0xFFFFFFFF, which is -1 as a signed
        // value) and jumps to the epilogue.
        L28:
            Scheduler.Cycles += C.FetchCycles(34283264u, 2, true);
            uint rn20 = ctx.R4;
            uint op220 = 0;
            uint result7 = unchecked(rn20 - op220);
            ctx.N = (int)result7 < 0;
            ctx.C = rn20 >= op220;
            ctx.V = (int)((rn20 ^ op220) & (rn20 ^ result7)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283276u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283264u, 3, true);
                ctx.R0 = 0;
                uint rd22 = ~ctx.R0;
                ctx.N = (int)rd22 < 0;
                ctx.Z = rd22 == 0u;
                ctx.R0 = rd22;
                Scheduler.Cycles += C.JumpCycles(34283576u, true);
                goto L54;
            }
        // Classifies the current byte, reloaded via sp+64 and sign-extended, against 88, 71 and
        // 69. Bytes up to 88 route as follows: 88 goes to L37; 69 and 71 go to L40; 70, 72 to 87,
        // and anything below 69 go to L43. Values above 88 continue at L30.
        L29:
            Scheduler.Cycles += C.FetchCycles(34283264u, 4, true);
            ctx.R0 = Ld.Word(ctx.R13 + 64);
            ctx.R0 = (uint)(sbyte)Mem.Read8(ctx.R0 + ctx.R4);
            uint rn21 = ctx.R0;
            uint op221 = 88u;
            uint result8 = unchecked(rn21 - op221);
            ctx.N = (int)result8 < 0;
            ctx.Z = result8 == 0u;
            ctx.V = (int)((rn21 ^ op221) & (rn21 ^ result8)) < 0;
            // !Z && N == V is a signed greater-than, taken for bytes above 88.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283302u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283264u, 1, true);
                // In this branch the byte is at most 88, so N == V can only mean it equalled 88.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += C.JumpCycles(34283410u, true);
                    goto L37;
                }
                Scheduler.Cycles += C.FetchCycles(34283264u, 2, true);
                uint rn22 = ctx.R0;
                uint op222 = 71u;
                uint result9 = unchecked(rn22 - op222);
                ctx.N = (int)result9 < 0;
                ctx.Z = result9 == 0u;
                ctx.V = (int)((rn22 ^ op222) & (rn22 ^ result9)) < 0;
                // Bytes 72 to 87 are greater than 71 and go to L43.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += C.JumpCycles(34283470u, true);
                    goto L43;
                }
                Scheduler.Cycles += C.FetchCycles(34283264u, 2, true);
                uint rn23 = ctx.R0;
                uint op223 = 69u;
                uint result10 = unchecked(rn23 - op223);
                ctx.N = (int)result10 < 0;
                ctx.Z = result10 == 0u;
                ctx.V = (int)((rn23 ^ op223) & (rn23 ^ result10)) < 0;
                // Bytes below 69 go to L43. A byte of 69 reaches L40 through the Z test below, and
                // the remaining cases, 70 and 71, are split by the comparison with 71.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += C.JumpCycles(34283470u, true);
                    goto L43;
                }
                Scheduler.Cycles += C.FetchCycles(34283264u, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += C.JumpCycles(34283440u, true);
                    goto L40;
                }
                Scheduler.Cycles += C.FetchCycles(34283296u, 2, true);
                uint subValue2 = ctx.R0 - 71u;
                ctx.Z = subValue2 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += C.JumpCycles(34283440u, true);
                    goto L40;
                }
                Scheduler.Cycles += C.FetchCycles(34283296u, 1, true);
                Scheduler.Cycles += C.JumpCycles(34283470u, true);
                goto L43;
            }
        // Bytes above 88: 89 to 98 go to L43, 99 goes to L37, and anything above 99 continues at
        // L31.
        L30:
            Scheduler.Cycles += C.FetchCycles(34283296u, 2, true);
            uint rn24 = ctx.R0;
            uint op224 = 99u;
            uint result11 = unchecked(rn24 - op224);
            ctx.N = (int)result11 < 0;
            ctx.Z = result11 == 0u;
            ctx.V = (int)((rn24 ^ op224) & (rn24 ^ result11)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283310u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283296u, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += C.JumpCycles(34283410u, true);
                    goto L37;
                }
                Scheduler.Cycles += C.FetchCycles(34283296u, 1, true);
                Scheduler.Cycles += C.JumpCycles(34283470u, true);
                goto L43;
            }
        // Subtracting 100 turns bytes 100 to 127 into indices 0 to 27. The unsigned test C && !Z
        // is greater-than, so indices above 20 (bytes 121 to 127) go to L43, while indices 0 to 20
        // are looked up in a table.
        L31:
            Scheduler.Cycles += C.FetchCycles(34283296u, 3, true);
            ctx.R0 = ctx.R0 - 100;
            uint rn25 = ctx.R0;
            uint op225 = 20u;
            uint result12 = unchecked(rn25 - op225);
            ctx.Z = result12 == 0u;
            ctx.C = rn25 >= op225;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283470u, true);
                goto L43;
            }
            Scheduler.Cycles += C.FetchCycles(34283296u, 6, true);
            // Each table entry is a signed halfword at 34283328 + 2 × index (34283322 + 2 × index
            // + 6). The shift left and arithmetic shift right by 16 sign-extend it, and adding
            // 34283330 forms the target. Byte 105, index 5, reads the entry at 34283338. The
            // switch accepts only the four labels listed; any other target throws Rc.SwitchError.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 34283322u;
            ctx.R0 = Ld.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint branchAddress = 34283330u + ctx.R0;
            Scheduler.Cycles += C.JumpCycles(branchAddress, true);
            switch (branchAddress & ~1u)
            {
                case 34283370u:
                    goto L32;
                case 34283410u:
                    goto L37;
                case 34283440u:
                    goto L40;
                case 34283470u:
                    goto L43;
                default:
                    throw Rc.SwitchError("FUN_020B1DB0", 34283326u, branchAddress);
            }
        // One of the three paths chosen at L29 to L31. FUN_020A5134 is called with R6, the counter
        // at sp+40 and the slot address sp+60, the same pattern as the first call with sp+64. A
        // negative result leads to L8 with a constant address in R1; otherwise L34 calls
        // FUN_020A51B0 with R6 and the counter.
        L32:
            Scheduler.Cycles += C.FetchCycles(34283360u, 5, true);
            ctx.R1 = Ld.Word(ctx.R13 + 40);
            uint rn26 = ctx.R6;
            uint op226 = 0;
            uint rd23 = unchecked(rn26 + op226);
            ctx.N = (int)rd23 < 0;
            ctx.Z = rd23 == 0u;
            ctx.C = rd23 < rn26;
            ctx.V = (int)((rn26 ^ rd23) & (op226 ^ rd23)) < 0;
            ctx.R0 = rd23;
            ctx.R2 = ctx.R13 + 60;
            Scheduler.Cycles += C.JumpCycles(34230580u, true);
            ctx.R14 = 34283381u;
            Rc.PushActiveCall(34283380u);
            FUN_020A5134(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283380u))
                return;
        L33:
            Scheduler.Cycles += C.FetchCycles(34283360u, 2, true);
            uint rn27 = ctx.R0;
            uint op227 = 0;
            uint result13 = unchecked(rn27 - op227);
            ctx.N = (int)result13 < 0;
            ctx.V = (int)((rn27 ^ op227) & (rn27 ^ result13)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283390u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283360u, 3, true);
                uint rn28 = ctx.R6;
                uint op228 = 0;
                uint rd25 = unchecked(rn28 + op228);
                ctx.N = (int)rd25 < 0;
                ctx.Z = rd25 == 0u;
                ctx.C = rd25 < rn28;
                ctx.V = (int)((rn28 ^ rd25) & (op228 ^ rd25)) < 0;
                ctx.R0 = rd25;
                Scheduler.Cycles += C.ReadWordCycles(34283612u);
                ctx.R1 = 34647846u;
                Scheduler.Cycles += C.JumpCycles(34283052u, true);
                goto L8;
            }
        L34:
            Scheduler.Cycles += C.FetchCycles(34283360u, 1, true) + C.FetchCycles(34283392u, 3, true);
            ctx.R1 = Ld.Word(ctx.R13 + 40);
            uint rn29 = ctx.R6;
            uint op229 = 0;
            uint rd26 = unchecked(rn29 + op229);
            ctx.N = (int)rd26 < 0;
            ctx.Z = rd26 == 0u;
            ctx.C = rd26 < rn29;
            ctx.V = (int)((rn29 ^ rd26) & (op229 ^ rd26)) < 0;
            ctx.R0 = rd26;
            Scheduler.Cycles += C.JumpCycles(34230704u, true);
            ctx.R14 = 34283399u;
            Rc.PushActiveCall(34283398u);
            FUN_020A51B0(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283398u))
                return;
        // The size estimate is sp+36 + 1 + the FUN_020A51B0 result, and the tag is 115. With sp+36
        // = 0 and a result of 7, the estimate is 8.
        L35:
            Scheduler.Cycles += C.FetchCycles(34283392u, 4, true);
            ctx.R1 = Ld.Word(ctx.R13 + 36);
            ctx.R1 = ctx.R1 + 1;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = 115;
        // Shared by L35, L39 and L42. The tag in R1 is stored at sp+32, the only place this method
        // writes that slot, and L44 then grows the buffer by the estimate in R0.
        L36:
            Scheduler.Cycles += C.FetchCycles(34283392u, 2, true);
            Rc.NoteBlock(ctx, 34283406u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Rc.HandleEvents(ctx, 34283406u);
            Mem.Write32(ctx.R13 + 32, ctx.R1);
            Scheduler.Cycles += C.JumpCycles(34283476u, true);
            goto L44;
        // Calls FUN_020A5080 with R6, the counter and the slot address sp+56. A negative result
        // goes to L8 with a constant address; otherwise L39 follows.
        L37:
            Scheduler.Cycles += C.FetchCycles(34283392u, 5, true);
            ctx.R1 = Ld.Word(ctx.R13 + 40);
            uint rn30 = ctx.R6;
            uint op230 = 0;
            uint rd28 = unchecked(rn30 + op230);
            ctx.N = (int)rd28 < 0;
            ctx.Z = rd28 == 0u;
            ctx.C = rd28 < rn30;
            ctx.V = (int)((rn30 ^ rd28) & (op230 ^ rd28)) < 0;
            ctx.R0 = rd28;
            ctx.R2 = ctx.R13 + 56;
            Scheduler.Cycles += C.JumpCycles(34230400u, true);
            ctx.R14 = 34283421u;
            Rc.PushActiveCall(34283420u);
            FUN_020A5080(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283420u))
                return;
        L38:
            Scheduler.Cycles += C.FetchCycles(34283392u, 2, true);
            uint rn31 = ctx.R0;
            uint op231 = 0;
            uint result14 = unchecked(rn31 - op231);
            ctx.N = (int)result14 < 0;
            ctx.V = (int)((rn31 ^ op231) & (rn31 ^ result14)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283430u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283424u, 3, true);
                uint rn32 = ctx.R6;
                uint op232 = 0;
                uint rd30 = unchecked(rn32 + op232);
                ctx.N = (int)rd30 < 0;
                ctx.Z = rd30 == 0u;
                ctx.C = rd30 < rn32;
                ctx.V = (int)((rn32 ^ rd30) & (op232 ^ rd30)) < 0;
                ctx.R0 = rd30;
                Scheduler.Cycles += C.ReadWordCycles(34283616u);
                ctx.R1 = 34647887u;
                Scheduler.Cycles += C.JumpCycles(34283052u, true);
                goto L8;
            }
        // The estimate is sp+36 + 101 whatever the call returned, with tag 105; sp+36 = 0 gives
        // 101.
        L39:
            Scheduler.Cycles += C.FetchCycles(34283424u, 5, true);
            ctx.R0 = Ld.Word(ctx.R13 + 36);
            ctx.R1 = 105;
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 + 100;
            Scheduler.Cycles += C.JumpCycles(34283406u, true);
            goto L36;
        // Same shape as L37, with FUN_020A50C0 and the slot sp+52. On success, L42 sets the
        // estimate to sp+36 + 101 and the tag to 102.
        L40:
            Scheduler.Cycles += C.FetchCycles(34283424u, 5, true);
            ctx.R1 = Ld.Word(ctx.R13 + 40);
            uint rn33 = ctx.R6;
            uint op233 = 0;
            uint rd31 = unchecked(rn33 + op233);
            ctx.N = (int)rd31 < 0;
            ctx.Z = rd31 == 0u;
            ctx.C = rd31 < rn33;
            ctx.V = (int)((rn33 ^ rd31) & (op233 ^ rd31)) < 0;
            ctx.R0 = rd31;
            ctx.R2 = ctx.R13 + 52;
            Scheduler.Cycles += C.JumpCycles(34230464u, true);
            ctx.R14 = 34283451u;
            Rc.PushActiveCall(34283450u);
            FUN_020A50C0(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283450u))
                return;
        L41:
            Scheduler.Cycles += C.FetchCycles(34283424u, 2, true);
            uint rn34 = ctx.R0;
            uint op234 = 0;
            uint result15 = unchecked(rn34 - op234);
            ctx.N = (int)result15 < 0;
            ctx.V = (int)((rn34 ^ op234) & (rn34 ^ result15)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += C.JumpCycles(34283460u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283424u, 1, true) + C.FetchCycles(34283456u, 2, true);
                uint rn35 = ctx.R6;
                uint op235 = 0;
                uint rd33 = unchecked(rn35 + op235);
                ctx.N = (int)rd33 < 0;
                ctx.Z = rd33 == 0u;
                ctx.C = rd33 < rn35;
                ctx.V = (int)((rn35 ^ rd33) & (op235 ^ rd33)) < 0;
                ctx.R0 = rd33;
                Scheduler.Cycles += C.ReadWordCycles(34283620u);
                ctx.R1 = 34647929u;
                Scheduler.Cycles += C.JumpCycles(34283052u, true);
                goto L8;
            }
        L42:
            Scheduler.Cycles += C.FetchCycles(34283456u, 5, true);
            ctx.R0 = Ld.Word(ctx.R13 + 36);
            ctx.R1 = 102;
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 + 100;
            Scheduler.Cycles += C.JumpCycles(34283406u, true);
            goto L36;
        // Reached for bytes the classification at L29 to L31 sends here and for table entries that
        // target this label. It fails through L8 with its own constant address.
        L43:
            Scheduler.Cycles += C.FetchCycles(34283456u, 3, true);
            uint rn36 = ctx.R6;
            uint op236 = 0;
            uint rd34 = unchecked(rn36 + op236);
            ctx.N = (int)rd34 < 0;
            ctx.Z = rd34 == 0u;
            ctx.C = rd34 < rn36;
            ctx.V = (int)((rn36 ^ rd34) & (op236 ^ rd34)) < 0;
            ctx.R0 = rd34;
            Scheduler.Cycles += C.ReadWordCycles(34283624u);
            ctx.R1 = 34647969u;
            Scheduler.Cycles += C.JumpCycles(34283052u, true);
            goto L8;
        // Grows the size at sp+44 by the estimate plus 1 (12 and 101 give 114), steps R4 past the
        // byte that ended the directive, and calls FUN_020A5E40 again with R6 and the new size.
        // Its result replaces R7 as the output base. R5 keeps the count already written, so later
        // writes continue at offset R5 of the new base.
        L44:
            Scheduler.Cycles += C.FetchCycles(34283456u, 6, true) + C.FetchCycles(34283488u, 3, true);
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = Ld.Word(ctx.R13 + 44);
            ctx.R4 = ctx.R4 + 1;
            ctx.R0 = ctx.R0 + ctx.R1;
            Mem.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R1 = Ld.Word(ctx.R13 + 44);
            uint rn37 = ctx.R6;
            uint op237 = 0;
            uint rd35 = unchecked(rn37 + op237);
            ctx.N = (int)rd35 < 0;
            ctx.Z = rd35 == 0u;
            ctx.C = rd35 < rn37;
            ctx.V = (int)((rn37 ^ rd35) & (op237 ^ rd35)) < 0;
            ctx.R0 = rd35;
            Scheduler.Cycles += C.JumpCycles(34233920u, true);
            ctx.R14 = 34283495u;
            Rc.PushActiveCall(34283494u);
            FUN_020A5E40(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283494u))
                return;
        L45:
            Scheduler.Cycles += C.FetchCycles(34283488u, 4, true);
            ctx.R7 = ctx.R0;
            // Dispatches on the tag at sp+32: 102 goes to L47, 105 to L46, 115 prepares its
            // arguments below, and any other value skips straight to L51 without writing. Each
            // writing path passes the output position R7 + R5 in R0 and the buffer sp+68 in R1.
            ctx.R0 = Ld.Word(ctx.R13 + 32);
            uint rn38 = ctx.R0;
            uint op238 = 102u;
            uint result16 = unchecked(rn38 - op238);
            ctx.N = (int)result16 < 0;
            ctx.Z = result16 == 0u;
            ctx.C = rn38 >= op238;
            ctx.V = (int)((rn38 ^ op238) & (rn38 ^ result16)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283526u, true);
                goto L47;
            }
            Scheduler.Cycles += C.FetchCycles(34283488u, 2, true);
            uint rn39 = ctx.R0;
            uint op239 = 105u;
            uint rd36 = unchecked(rn39 - op239);
            ctx.Z = rd36 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283518u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283488u, 2, true);
                uint rn40 = ctx.R0;
                uint op240 = 115u;
                uint result17 = unchecked(rn40 - op240);
                ctx.Z = result17 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += C.JumpCycles(34283546u, true);
                    goto L51;
                }
                Scheduler.Cycles += C.FetchCycles(34283488u, 4, true);
                // For tag 115, the third argument is the word at sp+60, the slot whose address L32
                // passed in R2.
                uint lhs1 = ctx.R7;
                uint rhs = ctx.R5;
                uint sum = unchecked(lhs1 + rhs);
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs1;
                ctx.V = (int)((lhs1 ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
                ctx.R1 = ctx.R13 + 68;
                ctx.R2 = Ld.Word(ctx.R13 + 60);
                Scheduler.Cycles += C.JumpCycles(34283540u, true);
                goto L49;
            }
        // Tag 105 uses the same first two arguments, with the word at sp+56, the slot whose
        // address L37 passed to FUN_020A5080.
        L46:
            Scheduler.Cycles += C.FetchCycles(34283488u, 1, true) + C.FetchCycles(34283520u, 3, true);
            uint lhs2 = ctx.R7;
            uint rhs1 = ctx.R5;
            uint sum1 = unchecked(lhs2 + rhs1);
            ctx.N = (int)sum1 < 0;
            ctx.Z = sum1 == 0u;
            ctx.C = sum1 < lhs2;
            ctx.V = (int)((lhs2 ^ sum1) & (rhs1 ^ sum1)) < 0;
            ctx.R0 = sum1;
            ctx.R1 = ctx.R13 + 68;
            ctx.R2 = Ld.Word(ctx.R13 + 56);
            Scheduler.Cycles += C.JumpCycles(34283540u, true);
            goto L49;
        // Tag 102 first passes the word at sp+52 to FUN_02018244. Unlike the other calls, the
        // second C.JumpCycles argument is false here; at L54 that argument comes from bit 0 of the
        // target address.
        L47:
            Scheduler.Cycles += C.FetchCycles(34283520u, 3, true);
            ctx.R0 = Ld.Word(ctx.R13 + 52);
            Scheduler.Cycles += C.JumpCycles(33653316u, false);
            ctx.R14 = 34283533u;
            Rc.PushActiveCall(34283532u);
            Funcs.FUN_02018244(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283532u))
                return;
        // The two result words in R0 and R1 move to R2 and R3, so FUN_0200FBC4 receives them after
        // the output position and the sp+68 buffer.
        L48:
            Scheduler.Cycles += C.FetchCycles(34283520u, 4, true);
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1;
            uint lhs3 = ctx.R7;
            uint rhs2 = ctx.R5;
            uint sum2 = unchecked(lhs3 + rhs2);
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0u;
            ctx.C = sum2 < lhs3;
            ctx.V = (int)((lhs3 ^ sum2) & (rhs2 ^ sum2)) < 0;
            ctx.R0 = sum2;
            ctx.R1 = ctx.R13 + 68;
        // FUN_0200FBC4 is shared by all three tags. L50 adds its result to R5, so the output
        // length grows by whatever count it returns.
        L49:
            Scheduler.Cycles += C.FetchCycles(34283520u, 2, true);
            Scheduler.Cycles += C.JumpCycles(33618884u, true);
            ctx.R14 = 34283545u;
            Rc.PushActiveCall(34283544u);
            FUN_0200FBC4(ctx);
            Rc.PopActiveCall();
            if (Rc.IsUnwinding && !Rc.TryResumeAt(34283544u))
                return;
        L50:
            Scheduler.Cycles += C.FetchCycles(34283520u, 1, true);
            ctx.R5 = ctx.R5 + ctx.R0;
        // The counter at sp+40 rises by one per directive that reaches here (4 becomes 5), and L7
        // compares it against FUN_020A532C's result at the next directive.
        L51:
            Scheduler.Cycles += C.FetchCycles(34283520u, 3, true);
            ctx.R0 = Ld.Word(ctx.R13 + 40);
            ctx.R0 = ctx.R0 + 1;
            Mem.Write32(ctx.R13 + 40, ctx.R0);
        // Loop test. R0 is set to the current byte's address, which L5 relies on, and R1 to the
        // byte itself. A zero byte ends the scan at L53; anything else goes back to L3.
        L52:
            Scheduler.Cycles += C.FetchCycles(34283552u, 5, true);
            ctx.R1 = Ld.Word(ctx.R13 + 64);
            ctx.R0 = ctx.R1 + ctx.R4;
            ctx.R1 = (uint)(sbyte)Mem.Read8(ctx.R1 + ctx.R4);
            uint rn41 = ctx.R1;
            uint op241 = 0;
            uint result18 = unchecked(rn41 - op241);
            ctx.Z = result18 == 0u;
            ctx.C = rn41 >= op241;
            ctx.V = (int)((rn41 ^ op241) & (rn41 ^ result18)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += C.JumpCycles(34283564u, true);
            }
            else
            {
                Scheduler.Cycles += C.FetchCycles(34283552u, 1, true);
                Scheduler.Cycles += C.JumpCycles(34282984u, true);
                goto L3;
            }
        // Stores the length R5 through the address from incoming R2 (sp+4). It then writes a zero
        // byte at R7 + R5 that the stored length does not count, stores the output base through
        // the address from incoming R3 (sp+8), and returns 0 in R0. Six output bytes give a stored
        // length of 6 and a zero at R7 + 6.
        L53:
            Scheduler.Cycles += C.FetchCycles(34283552u, 6, true);
            ctx.R0 = Ld.Word(ctx.R13 + 4);
            ctx.R1 = Ld.Word(ctx.R13 + 8);
            Mem.Write32(ctx.R0, ctx.R5);
            uint imm5 = 0;
            ctx.N = (int)imm5 < 0;
            ctx.Z = imm5 == 0;
            ctx.R0 = imm5;
            Mem.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0);
            Mem.Write32(ctx.R1, ctx.R7);
        // Epilogue shared by the success, ~0 and failure exits. It releases the 88 local bytes,
        // reloads R3 to R7 and the saved return address from the next six words, and moves R13
        // past them.
        L54:
            uint m;
            uint end;
            uint returnAddress;
            // The whole pop repeats while the popped address is 34283576, this epilogue's own
            // address, so a chain of such frames is unwound one per pass.
            do
            {
                // Each pass adds 1 cycle on top of the fetch cost.
                Scheduler.Cycles += 1L + C.FetchCycles(34283552u, 2, true);
                ctx.R13 = ctx.R13 + 88;
                m = ctx.R13;
                end = m;
                ctx.R3 = Mem.Read32(end);
                ctx.R4 = Mem.Read32(end + 4);
                ctx.R5 = Mem.Read32(end + 8);
                ctx.R6 = Mem.Read32(end + 12);
                ctx.R7 = Mem.Read32(end + 16);
                returnAddress = Mem.Read32(end + 20);
                Scheduler.Cycles -= C.SequentialSaving(end, 6, false);
                ctx.R13 = m + 24;
                // The second argument to C.JumpCycles is true when bit 0 of the popped address is
                // set.
                Scheduler.Cycles += C.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                // A popped address equal to the entry R14 with bit 0 cleared is the normal return
                // to the caller, finished at L55.
                if ((returnAddress & ~1u) == lr)
                    goto L55;
                // A popped address matching one of this routine's labels continues inside this
                // method with the registers just restored, so a saved return address pointing back
                // into the routine is followed without returning to the caller.
                switch (returnAddress & ~1u)
                {
                    case 34282984u:
                        goto L3;
                    case 34283006u:
                        goto L4;
                    case 34283018u:
                        goto L5;
                    case 34283036u:
                        goto L6;
                    case 34283052u:
                        goto L8;
                    case 34283058u:
                        goto L10;
                    case 34283076u:
                        goto L11;
                    case 34283078u:
                        goto L12;
                    case 34283094u:
                        goto L14;
                    case 34283112u:
                        goto L15;
                    case 34283120u:
                        goto L17;
                    case 34283160u:
                        goto L20;
                    case 34283174u:
                        goto L21;
                    case 34283194u:
                        goto L22;
                    case 34283228u:
                        goto L25;
                    case 34283242u:
                        goto L26;
                    case 34283266u:
                        goto L28;
                    case 34283276u:
                        goto L29;
                    case 34283302u:
                        goto L30;
                    case 34283310u:
                        goto L31;
                    case 34283370u:
                        goto L32;
                    case 34283390u:
                        goto L34;
                    case 34283406u:
                        goto L36;
                    case 34283410u:
                        goto L37;
                    case 34283430u:
                        goto L39;
                    case 34283440u:
                        goto L40;
                    case 34283460u:
                        goto L42;
                    case 34283470u:
                        goto L43;
                    case 34283476u:
                        goto L44;
                    case 34283518u:
                        goto L46;
                    case 34283526u:
                        goto L47;
                    case 34283540u:
                        goto L49;
                    case 34283546u:
                        goto L51;
                    case 34283552u:
                        goto L52;
                    case 34283564u:
                        goto L53;
                }
            }
            while ((returnAddress & ~1u) == 34283576u);
            // Unsigned wrap-around makes this a range check: only addresses 34282930 to 34283627
            // (34282930 + 698 - 1) give a difference below 698, while lower ones wrap to large
            // values. An address in that span that matched no label throws Rc.JumpError with site
            // 34283578.
            if ((returnAddress & ~1u) - 34282930u < 698u)
                throw Rc.JumpError("FUN_020B1DB0", 34283578u, returnAddress);
            // ctx.R14 is captured before Rc.IndirectJump, so Rc.TailJump receives the value from
            // before the jump together with the entry lr.
            uint callerLr = ctx.R14;
            Rc.IndirectJump(ctx, returnAddress);
            Rc.TailJump(ctx, callerLr, lr);
        // Sets CPSR bit 5, the Thumb (T) bit, from bit 0 of the return address, so the processor
        // state after return follows that address's low bit.
        L55:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1) << 5), 0xFF);
        }
    }
}
