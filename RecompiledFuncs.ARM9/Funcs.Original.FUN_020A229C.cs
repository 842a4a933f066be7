/*
 * Runs the guest ARM9 Thumb routine at 0x020a229c against a RecompContext. It takes three inputs:
 * R0 is a first object, held in R4; R1 is a structure whose bytes and halfwords at offsets 4 to 26
 * drive the branching, held in R5; R2 is an optional object, held in R6. It first finds a
 * companion object through FUN_02098910 and FUN_02098988, keeps it at sp+12, and may then copy
 * 48-byte blocks between objects' virtual-call results and two frame buffers. Three jump tables,
 * indexed by the byte at R5+14 and the signed halfword at R5+20, choose which flag bits and
 * halfword codes at +104, +144, +148 and +150 are set, often followed by FUN_020247D8. Guest
 * memory, the registers in ctx and NTR.Scheduler.Cycles are the shared state: fetch, memory and
 * branch costs are added to the cycle count, and due events are handled at block entries. Each
 * call site can end the routine early while an unwind is in progress, and a later resume re-enters
 * at the label named for that call's return address.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTR = NTRModern.ARM9;
using Func = RecompiledFuncs.ARM9.Funcs;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest inputs are R0, R1, R2 and SP, and the C# method returns nothing. On a normal
        /// return R3–R7 and SP hold their entry values again. R0–R2, R12, R14 and the flags keep
        /// whatever the taken path left in them. Values that must outlive a call are kept in R4–R7
        /// or in the frame, because R0–R3 are rewritten by each callee's arguments and results.
        /// </summary>
        public static void FUN_020A229C(RecompContext ctx)
        {
            // Entry is noted with the routine's own address before the resume test, so it is
            // recorded for fresh starts and resumes alike.
            Recomp.NoteEntry(0x020a229c);
            // Bit 0 of the incoming link register only marks the caller's instruction set.
            // Clearing it lets the epilogue compare the popped return address against a plain
            // address.
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // On a resume, control jumps straight to the label recorded for the pause point. The
            // prologue below does not run on that path, so the 144-byte frame and the register
            // values are whatever they hold at resume time. At most one label is taken; if none
            // matches, execution falls through to a normal start.
            if (Recomp.HasPendingResume) {
                // Labels are tried in ascending address order, one TakePendingResume call each.
                // The list mixes return points of calls, such as 0x020a22ac just after
                // FUN_02098910, with branch targets inside the body, such as 0x020a22d6. A pause
                // can therefore be resumed both after a call and at a block boundary.
                if (Recomp.TakePendingResume(0x020a22ac)) goto resume_0x020a22ac;
                if (Recomp.TakePendingResume(0x020a22b0)) goto resume_0x020a22b0;
                // The code at 0x020a22d6 reads through R5 at once, so a resume here relies on R5
                // still holding the structure pointer that the interrupted run's prologue set.
                if (Recomp.TakePendingResume(0x020a22d6)) goto resume_0x020a22d6;
                if (Recomp.TakePendingResume(0x020a22e6)) goto resume_0x020a22e6;
                // A resume at 0x020a22e8 starts with the zero test on R6, so R6 must still hold
                // the third argument. R7 must already be 6 for the copy loop that may follow.
                if (Recomp.TakePendingResume(0x020a22e8)) goto resume_0x020a22e8;
                if (Recomp.TakePendingResume(0x020a22f4)) goto resume_0x020a22f4;
                if (Recomp.TakePendingResume(0x020a22fe)) goto resume_0x020a22fe;
                if (Recomp.TakePendingResume(0x020a2300)) goto resume_0x020a2300;
                // 0x020a2314 follows the R6 object's second virtual call. Its first step copies R0
                // into R7, so R0 must still carry that call's result.
                if (Recomp.TakePendingResume(0x020a2314)) goto resume_0x020a2314;
                if (Recomp.TakePendingResume(0x020a231e)) goto resume_0x020a231e;
                if (Recomp.TakePendingResume(0x020a2330)) goto resume_0x020a2330;
                if (Recomp.TakePendingResume(0x020a2332)) goto resume_0x020a2332;
                if (Recomp.TakePendingResume(0x020a2346)) goto resume_0x020a2346;
                if (Recomp.TakePendingResume(0x020a235a)) goto resume_0x020a235a;
                // 0x020a2362 follows the sp+12 object's virtual call on the 74/71 path and takes
                // R0 as the copy source, with the sp+72 buffer as destination.
                if (Recomp.TakePendingResume(0x020a2362)) goto resume_0x020a2362;
                if (Recomp.TakePendingResume(0x020a2368)) goto resume_0x020a2368;
                if (Recomp.TakePendingResume(0x020a2386)) goto resume_0x020a2386;
                if (Recomp.TakePendingResume(0x020a238c)) goto resume_0x020a238c;
                if (Recomp.TakePendingResume(0x020a23b2)) goto resume_0x020a23b2;
                if (Recomp.TakePendingResume(0x020a23ba)) goto resume_0x020a23ba;
                if (Recomp.TakePendingResume(0x020a23c0)) goto resume_0x020a23c0;
                if (Recomp.TakePendingResume(0x020a23d4)) goto resume_0x020a23d4;
                if (Recomp.TakePendingResume(0x020a23f0)) goto resume_0x020a23f0;
                if (Recomp.TakePendingResume(0x020a23f4)) goto resume_0x020a23f4;
                if (Recomp.TakePendingResume(0x020a23fc)) goto resume_0x020a23fc;
                if (Recomp.TakePendingResume(0x020a241e)) goto resume_0x020a241e;
                if (Recomp.TakePendingResume(0x020a2430)) goto resume_0x020a2430;
                if (Recomp.TakePendingResume(0x020a2448)) goto resume_0x020a2448;
                if (Recomp.TakePendingResume(0x020a2450)) goto resume_0x020a2450;
                if (Recomp.TakePendingResume(0x020a2456)) goto resume_0x020a2456;
                if (Recomp.TakePendingResume(0x020a246e)) goto resume_0x020a246e;
                if (Recomp.TakePendingResume(0x020a2470)) goto resume_0x020a2470;
                if (Recomp.TakePendingResume(0x020a2482)) goto resume_0x020a2482;
                if (Recomp.TakePendingResume(0x020a2484)) goto resume_0x020a2484;
                if (Recomp.TakePendingResume(0x020a24a8)) goto resume_0x020a24a8;
                if (Recomp.TakePendingResume(0x020a24b2)) goto resume_0x020a24b2;
                if (Recomp.TakePendingResume(0x020a24b8)) goto resume_0x020a24b8;
                if (Recomp.TakePendingResume(0x020a24c0)) goto resume_0x020a24c0;
                if (Recomp.TakePendingResume(0x020a24d0)) goto resume_0x020a24d0;
                if (Recomp.TakePendingResume(0x020a24d6)) goto resume_0x020a24d6;
                if (Recomp.TakePendingResume(0x020a24ee)) goto resume_0x020a24ee;
                if (Recomp.TakePendingResume(0x020a24f0)) goto resume_0x020a24f0;
                if (Recomp.TakePendingResume(0x020a250c)) goto resume_0x020a250c;
                if (Recomp.TakePendingResume(0x020a2526)) goto resume_0x020a2526;
                if (Recomp.TakePendingResume(0x020a2532)) goto resume_0x020a2532;
                if (Recomp.TakePendingResume(0x020a2538)) goto resume_0x020a2538;
                if (Recomp.TakePendingResume(0x020a2552)) goto resume_0x020a2552;
                if (Recomp.TakePendingResume(0x020a2568)) goto resume_0x020a2568;
                if (Recomp.TakePendingResume(0x020a256e)) goto resume_0x020a256e;
                if (Recomp.TakePendingResume(0x020a2574)) goto resume_0x020a2574;
                if (Recomp.TakePendingResume(0x020a2598)) goto resume_0x020a2598;
                if (Recomp.TakePendingResume(0x020a259e)) goto resume_0x020a259e;
                if (Recomp.TakePendingResume(0x020a25a4)) goto resume_0x020a25a4;
                if (Recomp.TakePendingResume(0x020a25b0)) goto resume_0x020a25b0;
                // 0x020a25f0 lies inside the 0/1 flag build for the object found through R5+6. The
                // block at 0x020a25fa then writes through R0, so R0 must still be that object.
                if (Recomp.TakePendingResume(0x020a25f0)) goto resume_0x020a25f0;
                if (Recomp.TakePendingResume(0x020a25f2)) goto resume_0x020a25f2;
                if (Recomp.TakePendingResume(0x020a25fa)) goto resume_0x020a25fa;
                if (Recomp.TakePendingResume(0x020a2608)) goto resume_0x020a2608;
                if (Recomp.TakePendingResume(0x020a2632)) goto resume_0x020a2632;
                if (Recomp.TakePendingResume(0x020a2638)) goto resume_0x020a2638;
                if (Recomp.TakePendingResume(0x020a2654)) goto resume_0x020a2654;
                if (Recomp.TakePendingResume(0x020a2656)) goto resume_0x020a2656;
                if (Recomp.TakePendingResume(0x020a265e)) goto resume_0x020a265e;
                if (Recomp.TakePendingResume(0x020a2666)) goto resume_0x020a2666;
                if (Recomp.TakePendingResume(0x020a266e)) goto resume_0x020a266e;
                if (Recomp.TakePendingResume(0x020a267e)) goto resume_0x020a267e;
                if (Recomp.TakePendingResume(0x020a2680)) goto resume_0x020a2680;
                if (Recomp.TakePendingResume(0x020a2688)) goto resume_0x020a2688;
                if (Recomp.TakePendingResume(0x020a2690)) goto resume_0x020a2690;
                if (Recomp.TakePendingResume(0x020a2698)) goto resume_0x020a2698;
                if (Recomp.TakePendingResume(0x020a26ae)) goto resume_0x020a26ae;
                if (Recomp.TakePendingResume(0x020a26c2)) goto resume_0x020a26c2;
                if (Recomp.TakePendingResume(0x020a26c6)) goto resume_0x020a26c6;
                if (Recomp.TakePendingResume(0x020a26c8)) goto resume_0x020a26c8;
                if (Recomp.TakePendingResume(0x020a26da)) goto resume_0x020a26da;
                if (Recomp.TakePendingResume(0x020a26e8)) goto resume_0x020a26e8;
                if (Recomp.TakePendingResume(0x020a26f0)) goto resume_0x020a26f0;
                if (Recomp.TakePendingResume(0x020a26fe)) goto resume_0x020a26fe;
                if (Recomp.TakePendingResume(0x020a270a)) goto resume_0x020a270a;
                if (Recomp.TakePendingResume(0x020a270e)) goto resume_0x020a270e;
                if (Recomp.TakePendingResume(0x020a2710)) goto resume_0x020a2710;
                if (Recomp.TakePendingResume(0x020a271e)) goto resume_0x020a271e;
                if (Recomp.TakePendingResume(0x020a2724)) goto resume_0x020a2724;
                if (Recomp.TakePendingResume(0x020a272a)) goto resume_0x020a272a;
                if (Recomp.TakePendingResume(0x020a2744)) goto resume_0x020a2744;
                if (Recomp.TakePendingResume(0x020a275c)) goto resume_0x020a275c;
                if (Recomp.TakePendingResume(0x020a2762)) goto resume_0x020a2762;
                if (Recomp.TakePendingResume(0x020a2764)) goto resume_0x020a2764;
                if (Recomp.TakePendingResume(0x020a278e)) goto resume_0x020a278e;
                if (Recomp.TakePendingResume(0x020a27a6)) goto resume_0x020a27a6;
                if (Recomp.TakePendingResume(0x020a27a8)) goto resume_0x020a27a8;
                if (Recomp.TakePendingResume(0x020a27b0)) goto resume_0x020a27b0;
                if (Recomp.TakePendingResume(0x020a27b2)) goto resume_0x020a27b2;
                if (Recomp.TakePendingResume(0x020a27ba)) goto resume_0x020a27ba;
                if (Recomp.TakePendingResume(0x020a27ca)) goto resume_0x020a27ca;
                if (Recomp.TakePendingResume(0x020a27cc)) goto resume_0x020a27cc;
                if (Recomp.TakePendingResume(0x020a27d4)) goto resume_0x020a27d4;
                if (Recomp.TakePendingResume(0x020a27e4)) goto resume_0x020a27e4;
                if (Recomp.TakePendingResume(0x020a27ee)) goto resume_0x020a27ee;
                if (Recomp.TakePendingResume(0x020a2806)) goto resume_0x020a2806;
                if (Recomp.TakePendingResume(0x020a281e)) goto resume_0x020a281e;
                if (Recomp.TakePendingResume(0x020a282c)) goto resume_0x020a282c;
                if (Recomp.TakePendingResume(0x020a282e)) goto resume_0x020a282e;
                if (Recomp.TakePendingResume(0x020a2846)) goto resume_0x020a2846;
                if (Recomp.TakePendingResume(0x020a2848)) goto resume_0x020a2848;
                if (Recomp.TakePendingResume(0x020a2868)) goto resume_0x020a2868;
                if (Recomp.TakePendingResume(0x020a286a)) goto resume_0x020a286a;
                if (Recomp.TakePendingResume(0x020a2886)) goto resume_0x020a2886;
                if (Recomp.TakePendingResume(0x020a288e)) goto resume_0x020a288e;
                if (Recomp.TakePendingResume(0x020a2896)) goto resume_0x020a2896;
                if (Recomp.TakePendingResume(0x020a28a0)) goto resume_0x020a28a0;
                if (Recomp.TakePendingResume(0x020a28a2)) goto resume_0x020a28a2;
                if (Recomp.TakePendingResume(0x020a28a8)) goto resume_0x020a28a8;
                if (Recomp.TakePendingResume(0x020a28ba)) goto resume_0x020a28ba;
                if (Recomp.TakePendingResume(0x020a28bc)) goto resume_0x020a28bc;
                if (Recomp.TakePendingResume(0x020a28c4)) goto resume_0x020a28c4;
                if (Recomp.TakePendingResume(0x020a28d2)) goto resume_0x020a28d2;
                if (Recomp.TakePendingResume(0x020a28e2)) goto resume_0x020a28e2;
                if (Recomp.TakePendingResume(0x020a28e4)) goto resume_0x020a28e4;
                if (Recomp.TakePendingResume(0x020a28ec)) goto resume_0x020a28ec;
                if (Recomp.TakePendingResume(0x020a28ee)) goto resume_0x020a28ee;
                if (Recomp.TakePendingResume(0x020a28f4)) goto resume_0x020a28f4;
                if (Recomp.TakePendingResume(0x020a2906)) goto resume_0x020a2906;
                if (Recomp.TakePendingResume(0x020a2908)) goto resume_0x020a2908;
                if (Recomp.TakePendingResume(0x020a2934)) goto resume_0x020a2934;
                if (Recomp.TakePendingResume(0x020a2936)) goto resume_0x020a2936;
                if (Recomp.TakePendingResume(0x020a294c)) goto resume_0x020a294c;
                if (Recomp.TakePendingResume(0x020a2954)) goto resume_0x020a2954;
                if (Recomp.TakePendingResume(0x020a295c)) goto resume_0x020a295c;
                if (Recomp.TakePendingResume(0x020a295e)) goto resume_0x020a295e;
                // 0x020a2970 is the return from FUN_020A29E0 in the shared tail. It rebuilds the
                // offset and rereads R5+26 rather than using any register result, so only R4 and
                // R5 need to be intact for it.
                if (Recomp.TakePendingResume(0x020a2970)) goto resume_0x020a2970;
                if (Recomp.TakePendingResume(0x020a2988)) goto resume_0x020a2988;
                if (Recomp.TakePendingResume(0x020a298a)) goto resume_0x020a298a;
                if (Recomp.TakePendingResume(0x020a29a0)) goto resume_0x020a29a0;
                if (Recomp.TakePendingResume(0x020a29ae)) goto resume_0x020a29ae;
                if (Recomp.TakePendingResume(0x020a29b6)) goto resume_0x020a29b6;
                if (Recomp.TakePendingResume(0x020a29b8)) goto resume_0x020a29b8;
                if (Recomp.TakePendingResume(0x020a29ca)) goto resume_0x020a29ca;
                // 0x020a29ce is the epilogue. A resume there only reloads R3–R7 and SP from the
                // frame and returns; nothing else is rebuilt.
                if (Recomp.TakePendingResume(0x020a29ce)) goto resume_0x020a29ce;
            }
            // Charges the fetch cost of the entry block before any other work. The entry
            // 0x020a229c lies 0x1c into the 32-byte line at 0x020a2280; two halfwords reach
            // 0x020a22a0, and the remaining six are billed to that next line.
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2280, 2, true) + CPUTiming.FetchCycles(0x020a22a0, 6, true);
            // The entry is recorded as a block start. The same NoteBlock and event-check pair
            // recurs at the four copy-loop heads and at labels joined from several places, such as
            // 0x020a26f0, 0x020a270a and 0x020a28c4.
            Recomp.NoteBlock(ctx, 0x020a229c);
            // Any scheduled event due at or before the current cycle count is serviced at block
            // entry, before the block touches guest memory.
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a229c);
            // Prologue: R3–R7 and LR are stored in 24 bytes below SP, so the caller gets all six
            // back unchanged at the epilogue.
            uint spc = ctx.R13;
            // sp_44 is the lowest address of the save area. R3 goes to sp_44 and LR to sp_44 + 20,
            // the order in which the epilogue reads them back. For example, with SP = 0x02380000
            // on entry the area spans 0x0237FFE8 to 0x0237FFFF.
            uint sp_44 = spc - 24;
            NTR.Memory.Write32(sp_44, ctx.R3);
            NTR.Memory.Write32(sp_44 + 4, ctx.R4);
            NTR.Memory.Write32(sp_44 + 8, ctx.R5);
            NTR.Memory.Write32(sp_44 + 12, ctx.R6);
            NTR.Memory.Write32(sp_44 + 16, ctx.R7);
            // R14 is stored as received, bit 0 included. Only the lr local has that bit cleared,
            // and the epilogue compares the two after masking bit 0 from the popped value.
            NTR.Memory.Write32(sp_44 + 20, ctx.R14);
            // The six stores form one burst, so the count is adjusted for the sequential words
            // after the individual writes.
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_44, 6, true);
            // SP moves only after the six stores, which address the area through sp_44, so ctx.R13
            // keeps its entry value until this line.
            ctx.R13 = spc - 24;
            // 120 bytes of locals, for a frame of 144 in all. [sp+0], [sp+4] and [sp+8] carry
            // stack arguments for calls that take more than four. [sp+12] and [sp+20] keep object
            // pointers returned by FUN_02098988, and [sp+16] is the running source pointer of the
            // first copy loop. [sp+24..71] and [sp+72..119] are two 48-byte buffers filled by the
            // copy loops.
            ctx.R13 = ctx.R13 - 120;
            // R4 and R5 keep the first and second arguments for the whole routine, and every later
            // access to either object depends on them keeping those values across the calls below.
            ctx.R5 = ctx.R1;
            // Both argument copies must happen before R0 is overwritten by the byte read below; R1
            // is next overwritten only by the callees.
            ctx.R4 = ctx.R0;
            // The byte at R5+7 is the argument to FUN_02098910. FUN_02098988 then receives
            // whatever FUN_02098910 leaves in R0.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 7);
            // Adding zero copies R2, the third argument, into R6 and sets N and Z from it. C and V
            // always come out false. The same zero-add copy recurs throughout the routine and
            // always sets the flags this way.
            uint lhs1 = ctx.R2;
            uint rhs1 = 0;
            uint res1 = lhs1 + rhs1;
            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0;
            ctx.C = res1 < lhs1;
            ctx.V = (int)((lhs1 ^ res1) & (rhs1 ^ res1)) < 0;
            ctx.R6 = res1;
            // The branch cost is charged before the callee runs. Direct calls pass true for Thumb
            // timing, while the virtual calls below derive the flag from bit 0 of the loaded
            // target.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098910, true);
            // 0x020a22ad is the return point 0x020a22ac with bit 0 set, the Thumb marker the
            // callee receives as its link register. Each call below sets R14 the same way, one
            // above its resume label.
            ctx.R14 = 0x020a22ad;
            Recomp.PushActiveCall(0x020a22ac);
            Func.FUN_02098910(ctx);
            // PopActiveCall runs before the unwind test, so the entry pushed for this call site is
            // removed both on a normal return and when the callee has begun an unwind.
            Recomp.PopActiveCall();
            // This pattern follows every direct call. If the call began an unwind and this site
            // does not accept the resume, the routine returns at once and leaves its frame in
            // place. Otherwise it falls through to the label below, which is also where a later
            // resume lands.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a22ac)) return;
            // This label is reached on a normal return from FUN_02098910 and on a resume at
            // 0x020a22ac. Either way R0 is expected to hold the value passed on to FUN_02098988.
            resume_0x020a22ac:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22a0, 2, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020a22b1;
            Recomp.PushActiveCall(0x020a22b0);
            Func.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a22b0)) return;
            resume_0x020a22b0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22a0, 5, true);
            // sp+12 keeps the pointer returned by FUN_02098988. Later virtual calls reload it from
            // there because R0–R3 change across calls.
            NTR.Memory.Write32(ctx.R13 + 12, ctx.R0);
            // Bits of this word at R4+104 are tested and changed across the routine. Bit 1 is
            // tested here, set at 0x020a278e and cleared at 0x020a282e. Bit 2 is set at 0x020a2666
            // and 0x020a27b2. Bit 5 is tested at 0x020a2470, and bit 7 is cleared before
            // FUN_020A37F0.
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            // Shifting left 30 and then right 31 isolates bit 1 of the word at R4+104. For
            // example, 6 << 30 = 0x80000000, and >> 31 gives 1.
            ctx.R0 = ctx.R0 << 30;
            uint res2 = ctx.R0 >> 31;
            ctx.Z = res2 == 0;
            // R0 now holds 0 or 1 and Z reflects it. The branch below reads only Z.
            ctx.R0 = res2;
            // If that bit is set, the byte at R5+14 is not 3, the byte at R5+8 is not 32, and the
            // record byte is not 69, the first effect block is skipped entirely through
            // 0x020a22e6. Any one of those conditions failing goes on to the 0x020a22d6 check
            // instead.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a22d6, true); goto resume_0x020a22d6; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22a0, 3, true);
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 14);
            uint res3 = ctx.R0 - 3;
            ctx.Z = res3 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a22d6, true); goto resume_0x020a22d6; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22c0, 3, true);
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 8);
            uint res4 = ctx.R0 - 32;
            ctx.Z = res4 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a22d6, true); goto resume_0x020a22d6; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22c0, 8, true);
            // The halfword is zero-extended, so the index runs from 0 to 65535. The product is at
            // most 65535 × 12 = 786420 and cannot wrap.
            ctx.R1 = Loads.Halfword(ctx.R5 + 12);
            ctx.R0 = 12;
            ctx.R2 = ctx.R1;
            // The halfword at R5+12 times 12 selects a 12-byte record. For example, 5 × 12 = 60
            // reads 0x020eb646 + 60. The reads through 0x020eb645 below use the same index, so
            // they fetch the byte just before this one in the same record.
            uint res5 = ctx.R0 * ctx.R2;
            ctx.R2 = res5;
            // The table address does not fit an instruction immediate, so its load is charged as a
            // word read at 0x020a25cc. Other wide constants below, such as 65535 and 1512, are
            // charged the same way at their own addresses.
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25cc);
            ctx.R0 = 0x020eb646;
            ctx.R0 = NTR.Memory.Read8(ctx.R0 + ctx.R2);
            uint res6 = ctx.R0 - 69;
            ctx.Z = res6 == 0;
            // This is the only test that can bypass 0x020a22d6. A record byte other than 69 jumps
            // to 0x020a22e6, while 69 falls through into 0x020a22d6.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a22e6, true); goto resume_0x020a22e6; }
            resume_0x020a22d6:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22c0, 5, true) + CPUTiming.FetchCycles(0x020a22e0, 3, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 4);
            // R7 = 6 is the record size here. On the copy path it is also the count of 8-byte
            // rounds at 0x020a2300: nothing in this routine writes R7 before that loop, and 6 × 8
            // = 48 bytes are moved.
            ctx.R7 = 6;
            ctx.R0 = ctx.R1;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25d0);
            ctx.R1 = 0x021052ea;
            // The halfword at R5+4 times 6 selects a 6-byte record. For example, 3 × 6 = 18 reads
            // 0x021052ea + 18. A zero byte there skips ahead to 0x020a23f4.
            uint res7 = ctx.R7 * ctx.R0;
            ctx.R0 = res7;
            ctx.R0 = NTR.Memory.Read8(ctx.R1 + ctx.R0);
            uint res8 = ctx.R0;
            ctx.Z = res8 == 0;
            // A non-zero byte continues at 0x020a22e8. Zero falls into 0x020a22e6, which the
            // record-byte test also targets. Both then continue at 0x020a23f4 with no copy and no
            // call.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a22e8, true); goto resume_0x020a22e8; }
            resume_0x020a22e6:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22e0, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a23f4, true);
            goto resume_0x020a23f4;
            resume_0x020a22e8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22e0, 2, true);
            // A zero R6, the third argument, takes the branch at 0x020a2332. A non-zero R6 takes
            // the copy into the R6 object.
            uint lhs9 = ctx.R6;
            uint rhs9 = 0;
            uint res9 = lhs9 - rhs9;
            ctx.N = (int)res9 < 0;
            ctx.Z = res9 == 0;
            ctx.C = lhs9 >= rhs9;
            ctx.V = (int)((lhs9 ^ rhs9) & (lhs9 ^ res9)) < 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2332, true); goto resume_0x020a2332; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22e0, 4, true);
            // Virtual call: the object's first word points to a table of routine addresses, and
            // the entry at +12 is called with the object in R0. Bit 0 of the target selects Thumb
            // timing.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call10 = ctx.R1;
            ctx.R14 = 0x020a22f5;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call10, (call10 & 1) != 0);
            ctx.R14 = 0x020a22f5;
            // Virtual calls go through Recomp.LookupFunc on the loaded address. Unlike the direct
            // calls, they are not bracketed by PushActiveCall and PopActiveCall. The unwind check
            // after them still names the return point, here 0x020a22f4.
            Recomp.LookupFunc(call10)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a22f4)) return;
            resume_0x020a22f4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22e0, 5, true);
            // The sp+12 object's returned pointer goes to sp+16 because the next virtual call
            // replaces R0–R3. The copy loop then reads the source from there.
            NTR.Memory.Write32(ctx.R13 + 16, ctx.R0);
            uint lhs11 = ctx.R6;
            uint rhs11 = 0;
            uint res11 = lhs11 + rhs11;
            ctx.N = (int)res11 < 0;
            ctx.Z = res11 == 0;
            ctx.C = res11 < lhs11;
            ctx.V = (int)((lhs11 ^ res11) & (rhs11 ^ res11)) < 0;
            // R0 = R6 makes the third argument the object of the next call, through its own table
            // slot +12.
            ctx.R0 = res11;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call12 = ctx.R1;
            ctx.R14 = 0x020a22ff;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call12, (call12 & 1) != 0);
            ctx.R14 = 0x020a22ff;
            Recomp.LookupFunc(call12)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a22fe)) return;
            resume_0x020a22fe:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a22e0, 1, true);
            // R3 becomes the destination: the pointer returned by the R6 object's call. The source
            // came from the sp+12 object's call and was parked at sp+16.
            ctx.R3 = ctx.R0;
            resume_0x020a2300:
            NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a2300, 6, true);
            Recomp.NoteBlock(ctx, 0x020a2300);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a2300);
            // The source pointer is kept at sp+16 rather than in a register. Each round reloads it
            // and stores it back 8 bytes further on, while R3, the destination, stays in a
            // register.
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            // R7 is decremented before the copy. The loads and stores in between leave the flags
            // alone, so Z from this decrement decides the branch at the end of the round.
            uint res13 = ctx.R7 - 1;
            ctx.Z = res13 == 0;
            ctx.R7 = res13;
            // For example, a source of 0x02200000 makes the first round read 0x02200000 and
            // 0x02200004 and leave 0x02200008 at sp+16.
            uint src13 = ctx.R2;
            ctx.R0 = NTR.Memory.Read32(src13);
            ctx.R1 = NTR.Memory.Read32(src13 + 4);
            // SequentialSaving is passed false for these two reads and true for the two writes
            // below, matching the epilogue's reads and the prologue's writes. Each pair is counted
            // as a two-word burst.
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(src13, 2, false);
            ctx.R2 = src13 + 8;
            NTR.Memory.Write32(ctx.R13 + 16, ctx.R2);
            uint dst13 = ctx.R3;
            NTR.Memory.Write32(dst13, ctx.R0);
            NTR.Memory.Write32(dst13 + 4, ctx.R1);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(dst13, 2, true);
            // After six rounds, R3 lies 48 bytes past where it started and sp+16 lies 48 bytes
            // past the first source pointer.
            ctx.R3 = dst13 + 8;
            // With R7 at 6 on entry, the decrements leave 5, 4, 3, 2, 1 and then 0, so the sixth
            // round falls through.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2300, true); goto resume_0x020a2300; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2300, 4, true);
            uint lhs14 = ctx.R6;
            uint rhs14 = 0;
            uint res14 = lhs14 + rhs14;
            ctx.N = (int)res14 < 0;
            ctx.Z = res14 == 0;
            ctx.C = res14 < lhs14;
            ctx.V = (int)((lhs14 ^ res14) & (rhs14 ^ res14)) < 0;
            // The R6 object is asked for its pointer again, because R3 now points 48 bytes past it
            // and the first result was not kept.
            ctx.R0 = res14;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call15 = ctx.R1;
            ctx.R14 = 0x020a2315;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call15, (call15 & 1) != 0);
            ctx.R14 = 0x020a2315;
            Recomp.LookupFunc(call15)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2314)) return;
            resume_0x020a2314:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2300, 5, true);
            uint lhs16 = ctx.R0;
            uint rhs16 = 0;
            uint res16 = lhs16 + rhs16;
            ctx.N = (int)res16 < 0;
            ctx.Z = res16 == 0;
            ctx.C = res16 < lhs16;
            ctx.V = (int)((lhs16 ^ res16) & (rhs16 ^ res16)) < 0;
            // R7 is no longer needed as the round count and now holds the R6 object's pointer. It
            // survives the next call, where R0 would not.
            ctx.R7 = res16;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call17 = ctx.R1;
            ctx.R14 = 0x020a231f;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call17, (call17 & 1) != 0);
            ctx.R14 = 0x020a231f;
            Recomp.LookupFunc(call17)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a231e)) return;
            resume_0x020a231e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2300, 1, true) + CPUTiming.FetchCycles(0x020a2320, 8, true);
            // R1 is the word at +44 of the sp+12 object's pointer, the last word of a 48-byte
            // block. R0 = 2 << 14 = 32768 is added before the store to the R7 pointer's +44; for
            // example, 0x00010000 becomes 0x00018000. If R7 equals the copy destination, this
            // replaces the word the loop copied there.
            ctx.R1 = Loads.Word(ctx.R0 + 44);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 14;
            ctx.R0 = ctx.R1 + ctx.R0;
            NTR.Memory.Write32(ctx.R7 + 44, ctx.R0);
            uint lhs18 = ctx.R6;
            uint rhs18 = 0;
            uint res18 = lhs18 + rhs18;
            ctx.C = res18 < lhs18;
            ctx.V = (int)((lhs18 ^ res18) & (rhs18 ^ res18)) < 0;
            ctx.R0 = res18;
            uint imm19 = 1;
            ctx.N = (int)imm19 < 0;
            ctx.Z = imm19 == 0;
            ctx.R1 = imm19;
            // FUN_020C4B80 is called with the R6 object and 1, then flow joins the common path at
            // 0x020a23f4.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020c4b80, true);
            ctx.R14 = 0x020a2331;
            Recomp.PushActiveCall(0x020a2330);
            Func.FUN_020C4B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2330)) return;
            resume_0x020a2330:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2320, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a23f4, true);
            goto resume_0x020a23f4;
            resume_0x020a2332:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2320, 2, true);
            // On the normal path, R0 here is still the non-zero table byte read through
            // 0x021052ea. Bytes above 104 skip the call. Bytes up to 104 call FUN_020CCAA0 with R0
            // + 429 (1 gives 430, 104 gives 533), R1 = 0, R2 = 0, R3 = 16, and 0 in the first
            // stack slot.
            uint lhs20 = ctx.R0;
            uint rhs20 = 104;
            uint res20 = lhs20 - rhs20;
            ctx.Z = res20 == 0;
            ctx.C = lhs20 >= rhs20;
            if (ctx.C && !ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2346, true); goto resume_0x020a2346; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2320, 5, true) + CPUTiming.FetchCycles(0x020a2340, 3, true);
            // 429 is too large for the 8-bit Thumb move immediate, so it comes from a word read
            // charged at 0x020a25d4.
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25d4);
            ctx.R2 = 429;
            ctx.R1 = 0;
            uint lhs21 = ctx.R0;
            uint rhs21 = ctx.R2;
            uint res21 = lhs21 + rhs21;
            ctx.C = res21 < lhs21;
            ctx.V = (int)((lhs21 ^ res21) & (rhs21 ^ res21)) < 0;
            ctx.R0 = res21;
            ctx.R2 = 0;
            uint imm22 = 16;
            ctx.N = (int)imm22 < 0;
            ctx.Z = imm22 == 0;
            ctx.R3 = imm22;
            NTR.Memory.Write32(ctx.R13, ctx.R1);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
            ctx.R14 = 0x020a2347;
            Recomp.PushActiveCall(0x020a2346);
            Func.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2346)) return;
            // This label is reached both after FUN_020CCAA0 and when the byte was above 104. R0 is
            // therefore not relied on, and the table byte is computed again from R5+4.
            resume_0x020a2346:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2340, 8, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 4);
            ctx.R0 = 6;
            ctx.R2 = ctx.R1;
            uint res23 = ctx.R0 * ctx.R2;
            ctx.R2 = res23;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25d0);
            ctx.R0 = 0x021052ea;
            ctx.R0 = NTR.Memory.Read8(ctx.R0 + ctx.R2);
            // A table byte of 74 or 71 takes the copy path at 0x020a235a. Any other value takes
            // 0x020a23b2, which passes the source data through without copying it.
            uint lhs24 = ctx.R0;
            uint rhs24 = 74;
            uint res24 = lhs24 - rhs24;
            ctx.N = (int)res24 < 0;
            ctx.Z = res24 == 0;
            ctx.C = lhs24 >= rhs24;
            ctx.V = (int)((lhs24 ^ rhs24) & (lhs24 ^ res24)) < 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a235a, true); goto resume_0x020a235a; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2340, 2, true);
            uint lhs25 = ctx.R0;
            uint rhs25 = 71;
            uint res25 = lhs25 - rhs25;
            ctx.N = (int)res25 < 0;
            ctx.Z = res25 == 0;
            ctx.C = lhs25 >= rhs25;
            ctx.V = (int)((lhs25 ^ rhs25) & (lhs25 ^ res25)) < 0;
            // 74 branches straight to 0x020a235a and 71 reaches it by falling through, so both
            // values take the same path.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a23b2, true); goto resume_0x020a23b2; }
            resume_0x020a235a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2340, 3, true) + CPUTiming.FetchCycles(0x020a2360, 1, true);
            // The sp+12 object's pointer is fetched again through its virtual call, since no
            // register or frame slot kept it on this path.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call26 = ctx.R1;
            ctx.R14 = 0x020a2363;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call26, (call26 & 1) != 0);
            ctx.R14 = 0x020a2363;
            Recomp.LookupFunc(call26)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2362)) return;
            resume_0x020a2362:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2360, 3, true);
            // R6 now holds the copy source instead of the third argument. From here on this path
            // uses R6 only for the source and, later, for the FUN_02026998 result.
            ctx.R6 = ctx.R0;
            // This round copies the sp+12 object's 48 bytes into the buffer at sp+72.
            ctx.R3 = ctx.R13 + 72;
            // R2 = 6 counts the rounds. With no call inside this loop, both pointers stay in
            // registers and the frame is written only at the destination buffer.
            ctx.R2 = 6;
            resume_0x020a2368:
            NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a2360, 4, true);
            Recomp.NoteBlock(ctx, 0x020a2368);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a2368);
            uint src27 = ctx.R6;
            ctx.R0 = NTR.Memory.Read32(src27);
            ctx.R1 = NTR.Memory.Read32(src27 + 4);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(src27, 2, false);
            ctx.R6 = src27 + 8;
            uint dst27 = ctx.R3;
            NTR.Memory.Write32(dst27, ctx.R0);
            NTR.Memory.Write32(dst27 + 4, ctx.R1);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(dst27, 2, true);
            ctx.R3 = dst27 + 8;
            uint lhs28 = ctx.R2;
            uint rhs28 = 1;
            uint res28 = lhs28 - rhs28;
            // The flags come from R2 - 1, so the sixth round exits. R3 then stands at sp+120, just
            // past the buffer's last byte and at the start of the save area.
            ctx.Z = res28 == 0;
            ctx.V = (int)((lhs28 ^ rhs28) & (lhs28 ^ res28)) < 0;
            ctx.R2 = res28;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2368, true); goto resume_0x020a2368; }
            // After the copy, three words of the buffer are overwritten. sp+108 (buffer offset 36)
            // gets 2 << 18 = 0x80000 = 524288. sp+112 and sp+116 (offsets 40 and 44) get 6 << 16 =
            // 0x60000 = 393216.
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2360, 8, true) + CPUTiming.FetchCycles(0x020a2380, 3, true);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 18;
            // Offsets 36, 40 and 44 are the last three words of the 48-byte buffer, so only bytes
            // 0 to 35 keep the values copied from the sp+12 object.
            NTR.Memory.Write32(ctx.R13 + 108, ctx.R0);
            ctx.R0 = 6;
            uint res29 = ctx.R0 << 16;
            // The carry from a left shift of 16 is bit 16 of the original value. For 6 that bit is
            // 0, so C ends up false.
            ctx.C = (ctx.R0 & 65536) != 0;
            ctx.R0 = res29;
            NTR.Memory.Write32(ctx.R13 + 112, ctx.R0);
            NTR.Memory.Write32(ctx.R13 + 116, ctx.R0);
            // ~103 = 0xFFFFFF98 = -104, the same value the other path builds as 6 - 110.
            // FUN_02026E04's returned pointer then receives 104, the negation of this argument,
            // followed by 1.
            ctx.R0 = 103;
            uint res30 = ~ctx.R0;
            ctx.N = (int)res30 < 0;
            ctx.Z = res30 == 0;
            ctx.R0 = res30;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020a2387;
            Recomp.PushActiveCall(0x020a2386);
            Func.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2386)) return;
            resume_0x020a2386:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2380, 3, true);
            uint lhs31 = ctx.R0;
            uint rhs31 = 0;
            uint res31 = lhs31 + rhs31;
            ctx.N = (int)res31 < 0;
            ctx.Z = res31 == 0;
            ctx.C = res31 < lhs31;
            ctx.V = (int)((lhs31 ^ res31) & (rhs31 ^ res31)) < 0;
            // R6 keeps FUN_02026998's result for the zero test below. FUN_02026E04 receives the
            // same value in R0.
            ctx.R6 = res31;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020a238d;
            Recomp.PushActiveCall(0x020a238c);
            Func.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a238c)) return;
            resume_0x020a238c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2380, 6, true);
            // Both words are written before R6 is tested, so they are stored whether or not the
            // call at 0x020a23f0 is made.
            ctx.R1 = 104;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            NTR.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint test32 = ctx.R6;
            ctx.Z = test32 == 0;
            // A zero R6 skips FUN_020C4280 entirely and continues at the first jump table.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a23f4, true); goto resume_0x020a23f4; }
            // Arguments for FUN_020C4280: R0 = R6, R1 = 1 (still set from the store above), R2 =
            // the table byte, and R3 = the sp+72 buffer. The stack slots hold [sp] = 1 << 15 =
            // 32768, [sp+4] = 0 and [sp+8] = 1.
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2380, 4, true) + CPUTiming.FetchCycles(0x020a23a0, 9, true);
            ctx.R2 = Loads.Halfword(ctx.R5 + 4);
            ctx.R0 = ctx.R1 << 15;
            NTR.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R3 = 6;
            uint res33 = ctx.R2 * ctx.R3;
            ctx.R3 = res33;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25d0);
            ctx.R2 = 0x021052ea;
            // [sp+8] is filled from R1 while R1 is still 1, just before R2 is replaced by the
            // table byte.
            NTR.Memory.Write32(ctx.R13 + 8, ctx.R1);
            // R2 becomes the same table byte tested at 0x020a2346. On arrival through that test it
            // was 74 or 71, and it is read again because R2 was reused as a multiplier in between.
            ctx.R2 = NTR.Memory.Read8(ctx.R2 + ctx.R3);
            uint lhs34 = ctx.R6;
            uint rhs34 = 0;
            uint res34 = lhs34 + rhs34;
            ctx.N = (int)res34 < 0;
            ctx.Z = res34 == 0;
            ctx.C = res34 < lhs34;
            ctx.V = (int)((lhs34 ^ res34) & (rhs34 ^ res34)) < 0;
            ctx.R0 = res34;
            // R3 points at the sp+72 buffer, whose last three words were replaced above, rather
            // than at the source object.
            ctx.R3 = ctx.R13 + 72;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a23f0, true);
            goto resume_0x020a23f0;
            resume_0x020a23b2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a23a0, 4, true);
            // 6 - 110 = -104, the same argument as the ~103 on the other path.
            ctx.R0 = 6;
            uint lhs35 = ctx.R0;
            uint rhs35 = 110;
            uint res35 = lhs35 - rhs35;
            ctx.N = (int)res35 < 0;
            ctx.Z = res35 == 0;
            ctx.C = lhs35 >= rhs35;
            ctx.V = (int)((lhs35 ^ rhs35) & (lhs35 ^ res35)) < 0;
            ctx.R0 = res35;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020a23bb;
            Recomp.PushActiveCall(0x020a23ba);
            Func.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a23ba)) return;
            resume_0x020a23ba:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a23a0, 3, true);
            uint lhs36 = ctx.R0;
            uint rhs36 = 0;
            uint res36 = lhs36 + rhs36;
            ctx.N = (int)res36 < 0;
            ctx.Z = res36 == 0;
            ctx.C = res36 < lhs36;
            ctx.V = (int)((lhs36 ^ res36) & (rhs36 ^ res36)) < 0;
            ctx.R6 = res36;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020a23c1;
            Recomp.PushActiveCall(0x020a23c0);
            Func.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a23c0)) return;
            resume_0x020a23c0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a23c0, 6, true);
            ctx.R1 = 104;
            // R7 = 1 is held across the calls. It supplies R1, [sp+8], and, shifted left by 15,
            // the 32768 in [sp].
            ctx.R7 = 1;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            NTR.Memory.Write32(ctx.R0 + 4, ctx.R7);
            uint lhs37 = ctx.R6;
            uint rhs37 = 0;
            uint res37 = lhs37 - rhs37;
            ctx.N = (int)res37 < 0;
            ctx.Z = res37 == 0;
            ctx.C = lhs37 >= rhs37;
            ctx.V = (int)((lhs37 ^ rhs37) & (lhs37 ^ res37)) < 0;
            // As on the copy path, a zero R6 skips FUN_020C4280 after the two words have already
            // been stored.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a23f4, true); goto resume_0x020a23f4; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a23c0, 4, true);
            // On this path the sp+12 object's virtual call comes after FUN_02026998 and
            // FUN_02026E04. Its result is parked in R12 and ends up in R3.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call38 = ctx.R1;
            ctx.R14 = 0x020a23d5;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call38, (call38 & 1) != 0);
            ctx.R14 = 0x020a23d5;
            Recomp.LookupFunc(call38)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a23d4)) return;
            resume_0x020a23d4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a23c0, 6, true) + CPUTiming.FetchCycles(0x020a23e0, 8, true);
            // R3 is the source pointer itself, so this path passes the data without the copy and
            // the overwrite done at 0x020a235a.
            ctx.R12 = ctx.R0;
            ctx.R0 = ctx.R7 << 15;
            NTR.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R5 + 4);
            ctx.R3 = 6;
            NTR.Memory.Write32(ctx.R13 + 8, ctx.R7);
            uint res39 = ctx.R2 * ctx.R3;
            ctx.R3 = res39;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25d0);
            ctx.R2 = 0x021052ea;
            ctx.R0 = ctx.R6;
            // R2 gets the table byte again. On arrival through 0x020a2346 it was neither 74 nor
            // 71.
            ctx.R2 = NTR.Memory.Read8(ctx.R2 + ctx.R3);
            uint lhs40 = ctx.R7;
            uint rhs40 = 0;
            uint res40 = lhs40 + rhs40;
            ctx.N = (int)res40 < 0;
            ctx.Z = res40 == 0;
            ctx.C = res40 < lhs40;
            ctx.V = (int)((lhs40 ^ res40) & (rhs40 ^ res40)) < 0;
            ctx.R1 = res40;
            // R3 takes R12 last, because R3 was needed as the multiplier 6 in between.
            ctx.R3 = ctx.R12;
            // Both paths arrive with R0 = the FUN_02026998 result, R1 = 1, R2 = the table byte, R3
            // = the data pointer, and stack words 32768, 0 and 1. They differ only in where R3
            // points: the copied sp+72 buffer or the sp+12 object's own data.
            resume_0x020a23f0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a23e0, 2, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020c4280, true);
            ctx.R14 = 0x020a23f5;
            Recomp.PushActiveCall(0x020a23f4);
            Func.FUN_020C4280(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a23f4)) return;
            // Several paths meet here: the return from FUN_020C4280, the jump after FUN_020C4B80,
            // a zero table byte or failed record test through 0x020a22e6, and the zero-R6 skips.
            // From here on the sp+72 buffer is no longer used.
            resume_0x020a23f4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a23e0, 3, true);
            // The byte at R5+14 selects the first jump table. Values above 10, compared unsigned,
            // go straight to the epilogue.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 14);
            uint lhs41 = ctx.R0;
            uint rhs41 = 10;
            uint res41 = lhs41 - rhs41;
            ctx.N = (int)res41 < 0;
            ctx.Z = res41 == 0;
            ctx.C = lhs41 >= rhs41;
            ctx.V = (int)((lhs41 ^ rhs41) & (lhs41 ^ res41)) < 0;
            if (!ctx.C || ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a23fc, true); goto resume_0x020a23fc; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a23e0, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29ce, true);
            goto resume_0x020a29ce;
            resume_0x020a23fc:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a23e0, 2, true) + CPUTiming.FetchCycles(0x020a2400, 4, true);
            // Jump table: index × 2 + 0x020a2402 + 6 reads a signed halfword at 0x020a2408 + 2 ×
            // index, and the target is 0x020a240a plus that halfword. For example, a halfword of
            // 0x14 gives 0x020a241e. Only the five targets below exist; any other computed address
            // throws.
            uint lhs42 = ctx.R0;
            uint rhs42 = ctx.R0;
            uint res42 = lhs42 + rhs42;
            ctx.V = (int)((lhs42 ^ res42) & (rhs42 ^ res42)) < 0;
            ctx.R0 = res42;
            // 0x020a2402 + 6 is 0x020a2408, the first entry. For index 3, R0 = 6 + 0x020a2402 and
            // the halfword is read at 0x020a240e.
            ctx.R0 = ctx.R0 + 0x020a2402;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            // The shift pair sign-extends the halfword, so 0xFFEC becomes -20 and the table can
            // branch backwards as well as forwards.
            uint res43 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)res43 < 0;
            ctx.Z = res43 == 0;
            ctx.C = (ctx.R0 & 32768) != 0;
            ctx.R0 = res43;
            // Targets are relative to 0x020a240a. Reaching 0x020a2710 takes an offset of 0x0306,
            // and the epilogue at 0x020a29ce takes 0x05C4.
            uint t_1140 = 0x020a240a + ctx.R0;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(t_1140, true);
            // Bit 0 is cleared so that an odd, Thumb-marked target still matches the even label
            // addresses. The cycle charge above uses the value before clearing.
            uint sw_1140 = t_1140 & 0xFFFFFFFE;
            switch (sw_1140)
            {
              case 0x020a241e:
                goto resume_0x020a241e;
              case 0x020a2430:
                goto resume_0x020a2430;
              case 0x020a2710:
                goto resume_0x020a2710;
              case 0x020a2764:
                goto resume_0x020a2764;
              case 0x020a29ce:
                goto resume_0x020a29ce;
            }
            // The error records the routine name, the dispatch site 0x020a2406 and the target
            // before bit 0 was cleared. No label is entered.
            throw Recomp.SwitchError("FUN_020A229C", 0x020a2406, t_1140);
            resume_0x020a241e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2400, 1, true) + CPUTiming.FetchCycles(0x020a2420, 4, true);
            // 26 - 27 = 0xFFFFFFFF, so the signed halfword at R5+26 is compared against -1. A
            // value of -1 skips FUN_020A29E0; any other value calls it with R4 and 1.
            ctx.R0 = 26;
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R0 - 27;
            uint res44 = ctx.R2 - ctx.R0;
            ctx.Z = res44 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2430, true); goto resume_0x020a2430; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2420, 4, true);
            uint lhs45 = ctx.R4;
            uint rhs45 = 0;
            uint res45 = lhs45 + rhs45;
            ctx.C = res45 < lhs45;
            ctx.V = (int)((lhs45 ^ res45) & (rhs45 ^ res45)) < 0;
            // R0 = R4 and R1 = 1 are FUN_020A29E0's arguments. The calls at 0x020a26a0 and in the
            // shared tail at 0x020a295e pass the same two values.
            ctx.R0 = res45;
            uint imm46 = 1;
            ctx.N = (int)imm46 < 0;
            ctx.Z = imm46 == 0;
            ctx.R1 = imm46;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29e0, true);
            ctx.R14 = 0x020a2431;
            Recomp.PushActiveCall(0x020a2430);
            Func.FUN_020A29E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2430)) return;
            // Table case 0x020a2430 enters here directly and does not call FUN_020A29E0 first.
            // Case 0x020a241e arrives here after its -1 test and possible call.
            resume_0x020a2430:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2420, 8, true);
            // A record byte of 4 at 0x020eb645 sets the halfword at R4+148 to 10.
            ctx.R1 = Loads.Halfword(ctx.R5 + 12);
            ctx.R0 = 12;
            ctx.R2 = ctx.R1;
            uint res47 = ctx.R0 * ctx.R2;
            ctx.R2 = res47;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25d8);
            ctx.R0 = 0x020eb645;
            ctx.R0 = NTR.Memory.Read8(ctx.R0 + ctx.R2);
            uint lhs48 = ctx.R0;
            uint rhs48 = 4;
            uint res48 = lhs48 - rhs48;
            ctx.N = (int)res48 < 0;
            ctx.Z = res48 == 0;
            ctx.C = lhs48 >= rhs48;
            ctx.V = (int)((lhs48 ^ rhs48) & (lhs48 ^ res48)) < 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2448, true); goto resume_0x020a2448; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2440, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 10;
            uint lhs49 = ctx.R0;
            uint rhs49 = 148;
            uint res49 = lhs49 + rhs49;
            ctx.N = (int)res49 < 0;
            ctx.Z = res49 == 0;
            ctx.C = res49 < lhs49;
            ctx.V = (int)((lhs49 ^ res49) & (rhs49 ^ res49)) < 0;
            ctx.R0 = res49;
            // Write16 stores the low 16 bits of R1, the value 10, at R4+148.
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            resume_0x020a2448:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2440, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call50 = ctx.R1;
            ctx.R14 = 0x020a2451;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call50, (call50 & 1) != 0);
            ctx.R14 = 0x020a2451;
            Recomp.LookupFunc(call50)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2450)) return;
            resume_0x020a2450:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2440, 3, true);
            // The sp+12 object's 48 bytes are copied into the buffer at sp+24. The block below can
            // replace them.
            ctx.R6 = ctx.R0;
            // sp+24 is the first 48-byte buffer. The FUN_0209E704 calls at 0x020a24f0 and
            // 0x020a2568 receive it in R2.
            ctx.R3 = ctx.R13 + 24;
            ctx.R2 = 6;
            resume_0x020a2456:
            NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a2440, 4, true);
            Recomp.NoteBlock(ctx, 0x020a2456);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a2456);
            uint src51 = ctx.R6;
            ctx.R0 = NTR.Memory.Read32(src51);
            ctx.R1 = NTR.Memory.Read32(src51 + 4);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(src51, 2, false);
            ctx.R6 = src51 + 8;
            uint dst51 = ctx.R3;
            NTR.Memory.Write32(dst51, ctx.R0);
            NTR.Memory.Write32(dst51 + 4, ctx.R1);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(dst51, 2, true);
            // After six rounds R3 is sp+72, where the second buffer begins, so this copy stops
            // exactly at that buffer's edge.
            ctx.R3 = dst51 + 8;
            uint res52 = ctx.R2 - 1;
            ctx.Z = res52 == 0;
            ctx.R2 = res52;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2456, true); goto resume_0x020a2456; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2440, 1, true) + CPUTiming.FetchCycles(0x020a2460, 5, true);
            // A halfword of 0xFFFF at R4+120 yields R0 = 1, and anything else yields 0. The flag
            // is then tested for zero. The same 0xFFFF test recurs on +120 of other objects below.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 120;
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25dc);
            ctx.R0 = 65535;
            uint res53 = ctx.R1 - ctx.R0;
            ctx.Z = res53 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a246e, true); goto resume_0x020a246e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2460, 2, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2470, true);
            goto resume_0x020a2470;
            resume_0x020a246e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2460, 1, true);
            ctx.R0 = 0;
            resume_0x020a2470:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2460, 2, true);
            uint test54 = ctx.R0;
            ctx.Z = test54 == 0;
            // A zero flag, meaning R4+120 is not 0xFFFF, goes to 0x020a24c0 and leaves the sp+12
            // object's bytes in the buffer.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a24c0, true); goto resume_0x020a24c0; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2460, 5, true);
            // Shifting left 26 and then right 31 isolates bit 5 of R4+104. For example, 0x20 gives
            // 1.
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = ctx.R0 << 26;
            ctx.R0 = ctx.R0 >> 31;
            uint res55 = ctx.R0 - 1;
            ctx.Z = res55 == 0;
            // R0 - 1 is zero exactly when bit 5 is set. A set bit falls through to R0 = 1, and a
            // clear bit goes to 0x020a2482 with R0 = 0.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2482, true); goto resume_0x020a2482; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2460, 1, true) + CPUTiming.FetchCycles(0x020a2480, 1, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2484, true);
            goto resume_0x020a2484;
            resume_0x020a2482:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2480, 1, true);
            ctx.R0 = 0;
            resume_0x020a2484:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2480, 2, true);
            uint test56 = ctx.R0;
            ctx.Z = test56 == 0;
            // Here the non-zero flag, bit 5 set, is the one that jumps to 0x020a24c0, the reverse
            // of the test at 0x020a2470.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a24c0, true); goto resume_0x020a24c0; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2480, 10, true);
            // This block runs only when R4+120 is 0xFFFF and bit 5 of R4+104 is clear. It also
            // needs the byte at 0x021a5ef4 + byte(R4+109) × 176 to be non-zero.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 109;
            ctx.R0 = NTR.Memory.Read8(ctx.R0);
            ctx.R1 = 176;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25e0);
            ctx.R2 = 0x021a5ef4;
            // R3 is a copy of the index used for the multiply, so R0 keeps the raw index for the
            // second lookup below.
            ctx.R3 = ctx.R0;
            uint res57 = ctx.R1 * ctx.R3;
            ctx.R3 = res57;
            // For example, byte 2 at R4+109 gives 176 × 2 = 352, so the byte at 0x021a5ef4 + 352
            // is tested.
            ctx.R2 = NTR.Memory.Read8(ctx.R2 + ctx.R3);
            uint test58 = ctx.R2;
            ctx.Z = test58 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a24c0, true); goto resume_0x020a24c0; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2480, 2, true) + CPUTiming.FetchCycles(0x020a24a0, 4, true);
            // The index is offset by 4 records before scaling. For example, index 1 gives (1 + 4)
            // × 176 = 880, which reads 0x021a5ee8 + 880.
            uint lhs59 = ctx.R0;
            uint rhs59 = 4;
            uint res59 = lhs59 + rhs59;
            ctx.C = res59 < lhs59;
            ctx.V = (int)((lhs59 ^ res59) & (rhs59 ^ res59)) < 0;
            ctx.R0 = res59;
            // R1 still holds 176 from the first lookup, so the product is (index + 4) × 176.
            uint res60 = ctx.R0 * ctx.R1;
            ctx.R1 = res60;
            ctx.N = (int)res60 < 0;
            ctx.Z = res60 == 0;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25e4);
            ctx.R0 = 0x021a5ee8;
            // This byte becomes FUN_02098988's argument in R0.
            ctx.R0 = NTR.Memory.Read8(ctx.R0 + ctx.R1);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020a24a9;
            Recomp.PushActiveCall(0x020a24a8);
            Func.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a24a8)) return;
            resume_0x020a24a8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24a0, 2, true);
            uint lhs61 = ctx.R0;
            uint rhs61 = 0;
            uint res61 = lhs61 - rhs61;
            ctx.N = (int)res61 < 0;
            ctx.Z = res61 == 0;
            ctx.C = lhs61 >= rhs61;
            ctx.V = (int)((lhs61 ^ rhs61) & (lhs61 ^ res61)) < 0;
            // A zero result leaves the earlier sp+24 data in place.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a24c0, true); goto resume_0x020a24c0; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24a0, 3, true);
            // The returned object's first word and its table slot +12 are used in the same way as
            // for the sp+12 object.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call62 = ctx.R1;
            ctx.R14 = 0x020a24b3;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call62, (call62 & 1) != 0);
            ctx.R14 = 0x020a24b3;
            Recomp.LookupFunc(call62)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a24b2)) return;
            resume_0x020a24b2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24a0, 3, true);
            // R6 is reused here for the source pointer returned by that call. R3 and R2 restart at
            // sp+24 and 6.
            ctx.R6 = ctx.R0;
            ctx.R3 = ctx.R13 + 24;
            ctx.R2 = 6;
            resume_0x020a24b8:
            NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a24a0, 4, true);
            Recomp.NoteBlock(ctx, 0x020a24b8);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a24b8);
            // When the other object exists, its 48 bytes overwrite the sp+24 buffer.
            uint src63 = ctx.R6;
            ctx.R0 = NTR.Memory.Read32(src63);
            ctx.R1 = NTR.Memory.Read32(src63 + 4);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(src63, 2, false);
            ctx.R6 = src63 + 8;
            uint dst63 = ctx.R3;
            NTR.Memory.Write32(dst63, ctx.R0);
            NTR.Memory.Write32(dst63 + 4, ctx.R1);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(dst63, 2, true);
            ctx.R3 = dst63 + 8;
            uint res64 = ctx.R2 - 1;
            ctx.Z = res64 == 0;
            ctx.R2 = res64;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a24b8, true); goto resume_0x020a24b8; }
            // All three skips and the end of the replacement copy land here, so sp+24 holds either
            // the sp+12 object's bytes or the found object's.
            resume_0x020a24c0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24c0, 5, true);
            // 134 << 2 = 536. A halfword of 536 at R5+12 skips this effect.
            ctx.R1 = Loads.Halfword(ctx.R5 + 12);
            ctx.R0 = 134;
            // Building 536 as 134 shifted left by 2 keeps the value out of a word read, since 536
            // exceeds an 8-bit immediate.
            ctx.R0 = ctx.R0 << 2;
            uint lhs65 = ctx.R1;
            uint rhs65 = ctx.R0;
            uint res65 = lhs65 - rhs65;
            ctx.N = (int)res65 < 0;
            ctx.Z = res65 == 0;
            ctx.C = lhs65 >= rhs65;
            ctx.V = (int)((lhs65 ^ rhs65) & (lhs65 ^ res65)) < 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a250c, true); goto resume_0x020a250c; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24c0, 3, true);
            // The same word at 0x020a25e8 is charged wherever -1512 is loaded in this part of the
            // routine, here and at 0x020a2526 and 0x020a2568. The 0x020a2710 case charges
            // 0x020a2920 instead, and 1512 itself is charged at 0x020a25ec or 0x020a2924.
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25e8);
            // 0xfffffa18 = -1512. The matching 1512 is written, followed by 1, into the pointer
            // FUN_02026E04 returns.
            ctx.R0 = 0xfffffa18;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020a24d1;
            Recomp.PushActiveCall(0x020a24d0);
            Func.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a24d0)) return;
            resume_0x020a24d0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24c0, 3, true);
            uint lhs66 = ctx.R0;
            uint rhs66 = 0;
            uint res66 = lhs66 + rhs66;
            ctx.N = (int)res66 < 0;
            ctx.Z = res66 == 0;
            ctx.C = res66 < lhs66;
            ctx.V = (int)((lhs66 ^ res66) & (rhs66 ^ res66)) < 0;
            // R6 keeps FUN_02026998's result for two later uses: the zero test after the two
            // stores, and FUN_0209E704's first argument.
            ctx.R6 = res66;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020a24d7;
            Recomp.PushActiveCall(0x020a24d6);
            Func.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a24d6)) return;
            resume_0x020a24d6:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24c0, 5, true) + CPUTiming.FetchCycles(0x020a24e0, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25ec);
            ctx.R1 = 1512;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            NTR.Memory.Write32(ctx.R0 + 4, ctx.R1);
            // As above, the two words are stored before the zero test on R6.
            uint test67 = ctx.R6;
            ctx.Z = test67 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a250c, true); goto resume_0x020a250c; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24e0, 4, true);
            // A signed halfword of 1 at R5+18 gives 0; any other value gives 2. The result goes
            // into the first stack slot.
            ctx.R0 = 18;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint res68 = ctx.R0 - 1;
            ctx.Z = res68 == 0;
            // res68 is zero only for exactly 1, so values such as 0, -1 or 2 at R5+18 all produce
            // the 2.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a24ee, true); goto resume_0x020a24ee; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24e0, 2, true);
            ctx.R0 = 0;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a24f0, true);
            goto resume_0x020a24f0;
            resume_0x020a24ee:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24e0, 1, true);
            ctx.R0 = 2;
            resume_0x020a24f0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a24e0, 8, true) + CPUTiming.FetchCycles(0x020a2500, 6, true);
            // Arguments for FUN_0209E704: R0 = R6, R1 = the byte at R4+109, R2 = the sp+24 buffer,
            // and R3 = 60. The stack holds the 0/2 flag, then 0, then the signed halfword at
            // R5+16.
            NTR.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 16;
            // SignedHalfword sign-extends, so a halfword of 0xFFFF at R5+16 reaches [sp+8] as
            // 0xFFFFFFFF.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 109;
            NTR.Memory.Write32(ctx.R13 + 8, ctx.R0);
            // R1 is loaded only after [sp+8] is written, because R1 first serves as the address R4
            // + 109.
            ctx.R1 = NTR.Memory.Read8(ctx.R1);
            uint lhs69 = ctx.R6;
            uint rhs69 = 0;
            uint res69 = lhs69 + rhs69;
            ctx.C = res69 < lhs69;
            ctx.V = (int)((lhs69 ^ res69) & (rhs69 ^ res69)) < 0;
            ctx.R0 = res69;
            // R2 = sp+24 is the buffer filled at 0x020a2456 and possibly replaced at 0x020a24b8.
            ctx.R2 = ctx.R13 + 24;
            uint imm70 = 60;
            ctx.N = (int)imm70 < 0;
            ctx.Z = imm70 == 0;
            ctx.R3 = imm70;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209e704, true);
            ctx.R14 = 0x020a250d;
            Recomp.PushActiveCall(0x020a250c);
            Func.FUN_0209E704(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a250c)) return;
            resume_0x020a250c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2500, 3, true);
            // The second effect runs only when the byte at R5+14 is 0 and the signed halfword at
            // R5+22 is non-zero. A halfword of 27 at R5+12 selects the variant that uses an object
            // found through the byte at R5+6.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 14);
            uint test71 = ctx.R0;
            ctx.Z = test71 == 0;
            // A non-zero byte at R5+14 skips the second effect and goes straight to FUN_020A20C4
            // at 0x020a259e.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a259e, true); goto resume_0x020a259e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2500, 4, true);
            ctx.R0 = 22;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint test72 = ctx.R0;
            ctx.Z = test72 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a259e, true); goto resume_0x020a259e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2500, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 12);
            uint lhs73 = ctx.R0;
            uint rhs73 = 27;
            uint res73 = lhs73 - rhs73;
            ctx.N = (int)res73 < 0;
            ctx.Z = res73 == 0;
            ctx.C = lhs73 >= rhs73;
            ctx.V = (int)((lhs73 ^ rhs73) & (lhs73 ^ res73)) < 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2568, true); goto resume_0x020a2568; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2520, 3, true);
            // The byte at R5+6 is FUN_02098988's argument here, not the R5+7 byte used at entry.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 6);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020a2527;
            Recomp.PushActiveCall(0x020a2526);
            Func.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2526)) return;
            resume_0x020a2526:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2520, 3, true);
            // sp+20 keeps that object so it is still available for the virtual call after two
            // intervening calls.
            NTR.Memory.Write32(ctx.R13 + 20, ctx.R0);
            uint lhs74 = ctx.R0;
            uint rhs74 = 0;
            uint res74 = lhs74 - rhs74;
            ctx.N = (int)res74 < 0;
            ctx.Z = res74 == 0;
            ctx.C = lhs74 >= rhs74;
            ctx.V = (int)((lhs74 ^ rhs74) & (lhs74 ^ res74)) < 0;
            // A zero object ends this variant before FUN_02026998 runs. Unlike the later zero-R6
            // exits, this one stores no 1512 and 1.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a259e, true); goto resume_0x020a259e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2520, 3, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25e8);
            ctx.R0 = 0xfffffa18;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020a2533;
            Recomp.PushActiveCall(0x020a2532);
            Func.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2532)) return;
            resume_0x020a2532:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2520, 3, true);
            uint lhs75 = ctx.R0;
            uint rhs75 = 0;
            uint res75 = lhs75 + rhs75;
            ctx.N = (int)res75 < 0;
            ctx.Z = res75 == 0;
            ctx.C = res75 < lhs75;
            ctx.V = (int)((lhs75 ^ res75) & (rhs75 ^ res75)) < 0;
            ctx.R6 = res75;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020a2539;
            Recomp.PushActiveCall(0x020a2538);
            Func.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2538)) return;
            resume_0x020a2538:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2520, 4, true) + CPUTiming.FetchCycles(0x020a2540, 2, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25ec);
            ctx.R1 = 1512;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            NTR.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint test76 = ctx.R6;
            ctx.Z = test76 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a259e, true); goto resume_0x020a259e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2540, 7, true);
            ctx.R0 = ctx.R4;
            uint lhs77 = ctx.R0;
            uint rhs77 = 109;
            uint res77 = lhs77 + rhs77;
            ctx.N = (int)res77 < 0;
            ctx.Z = res77 == 0;
            ctx.C = res77 < lhs77;
            ctx.V = (int)((lhs77 ^ res77) & (rhs77 ^ res77)) < 0;
            ctx.R0 = res77;
            // The byte at R4+109 is parked in R7 because R0–R3 change across the virtual call. It
            // becomes R1 for FUN_0209E704.
            ctx.R7 = NTR.Memory.Read8(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call78 = ctx.R1;
            ctx.R14 = 0x020a2553;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call78, (call78 & 1) != 0);
            ctx.R14 = 0x020a2553;
            Recomp.LookupFunc(call78)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2552)) return;
            resume_0x020a2552:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2540, 7, true) + CPUTiming.FetchCycles(0x020a2560, 4, true);
            // In this variant R2 is the virtual call's result rather than the sp+24 buffer, and
            // the stack words are 1 and 3. [sp+8] is the signed halfword at R5+22. R3 = 60 is set
            // at the shared call.
            ctx.R2 = ctx.R0;
            ctx.R0 = 1;
            NTR.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 3;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 22;
            // The field is sign-extended here and in the other variant, so 0xFFFF at R5+22 reaches
            // [sp+8] as 0xFFFFFFFF. The 0x020a2710 case reads the same field zero-extended.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R1 = ctx.R7;
            NTR.Memory.Write32(ctx.R13 + 8, ctx.R0);
            uint lhs79 = ctx.R6;
            uint rhs79 = 0;
            uint res79 = lhs79 + rhs79;
            ctx.C = res79 < lhs79;
            ctx.V = (int)((lhs79 ^ res79) & (rhs79 ^ res79)) < 0;
            ctx.R0 = res79;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2598, true);
            goto resume_0x020a2598;
            // Reached when the halfword at R5+12 is not 27. This variant does no object lookup and
            // goes straight to FUN_02026998 with -1512.
            resume_0x020a2568:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2560, 3, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25e8);
            ctx.R0 = 0xfffffa18;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020a256f;
            Recomp.PushActiveCall(0x020a256e);
            Func.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a256e)) return;
            resume_0x020a256e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2560, 3, true);
            uint lhs80 = ctx.R0;
            uint rhs80 = 0;
            uint res80 = lhs80 + rhs80;
            ctx.N = (int)res80 < 0;
            ctx.Z = res80 == 0;
            ctx.C = res80 < lhs80;
            ctx.V = (int)((lhs80 ^ res80) & (rhs80 ^ res80)) < 0;
            ctx.R6 = res80;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020a2575;
            Recomp.PushActiveCall(0x020a2574);
            Func.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2574)) return;
            resume_0x020a2574:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2560, 6, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25ec);
            ctx.R1 = 1512;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            NTR.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint test81 = ctx.R6;
            ctx.Z = test81 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a259e, true); goto resume_0x020a259e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2580, 12, true);
            // In the other variant the stack words are 2 and 0, [sp+8] is the signed halfword at
            // R5+22, and R2 is the sp+24 buffer.
            ctx.R0 = 2;
            NTR.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 22;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 109;
            NTR.Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R1 = NTR.Memory.Read8(ctx.R1);
            uint lhs82 = ctx.R6;
            uint rhs82 = 0;
            uint res82 = lhs82 + rhs82;
            ctx.C = res82 < lhs82;
            ctx.V = (int)((lhs82 ^ res82) & (rhs82 ^ res82)) < 0;
            ctx.R0 = res82;
            // R2 = sp+24 is the same buffer the first FUN_0209E704 call received at 0x020a24f0.
            ctx.R2 = ctx.R13 + 24;
            // This is the join point of both variants. R3 = 60 is set here for both.
            resume_0x020a2598:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2580, 3, true);
            uint imm83 = 60;
            ctx.N = (int)imm83 < 0;
            ctx.Z = imm83 == 0;
            // 60 is the fourth argument of each of the three FUN_0209E704 calls in the routine.
            ctx.R3 = imm83;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209e704, true);
            ctx.R14 = 0x020a259f;
            Recomp.PushActiveCall(0x020a259e);
            Func.FUN_0209E704(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a259e)) return;
            resume_0x020a259e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2580, 1, true) + CPUTiming.FetchCycles(0x020a25a0, 2, true);
            uint lhs84 = ctx.R4;
            uint rhs84 = 0;
            uint res84 = lhs84 + rhs84;
            ctx.N = (int)res84 < 0;
            ctx.Z = res84 == 0;
            ctx.C = res84 < lhs84;
            ctx.V = (int)((lhs84 ^ res84) & (rhs84 ^ res84)) < 0;
            ctx.R0 = res84;
            // FUN_020A20C4(R4) runs after every path through the second effect, including the ones
            // that skipped it.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a20c4, true);
            ctx.R14 = 0x020a25a5;
            Recomp.PushActiveCall(0x020a25a4);
            Func.FUN_020A20C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a25a4)) return;
            resume_0x020a25a4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a25a0, 3, true);
            // A byte of 2 at R5+14 makes the routine look up an object through the byte at R5+6. A
            // zero result skips to 0x020a2608.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 14);
            uint lhs85 = ctx.R0;
            uint rhs85 = 2;
            uint res85 = lhs85 - rhs85;
            ctx.N = (int)res85 < 0;
            ctx.Z = res85 == 0;
            ctx.C = lhs85 >= rhs85;
            ctx.V = (int)((lhs85 ^ rhs85) & (lhs85 ^ res85)) < 0;
            // Any byte other than 2 skips the lookup and goes to the second table at 0x020a2608.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2608, true); goto resume_0x020a2608; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a25a0, 3, true);
            // The byte at R5+6 selects the object, as in the R5+12 = 27 variant.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 6);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020a25b1;
            Recomp.PushActiveCall(0x020a25b0);
            Func.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a25b0)) return;
            resume_0x020a25b0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a25a0, 2, true);
            uint test86 = ctx.R0;
            ctx.Z = test86 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2608, true); goto resume_0x020a2608; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a25a0, 6, true) + CPUTiming.FetchCycles(0x020a25c0, 4, true);
            // Sets bit 1 in that object's word at +104.
            ctx.R2 = Loads.Word(ctx.R0 + 104);
            ctx.R1 = 2;
            // ORing with 2 sets bit 1 and keeps the other bits, so 0x81 becomes 0x83.
            ctx.R1 = ctx.R1 | ctx.R2;
            NTR.Memory.Write32(ctx.R0 + 104, ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 120;
            // The object's own +120 halfword selects the value: 0xFFFF gives 7 and anything else
            // gives 5. The value is written at its +144, and FUN_020247D8 is then called with the
            // object, 2 and 0.
            ctx.R2 = Loads.Halfword(ctx.R1);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a25dc);
            ctx.R1 = 65535;
            uint res87 = ctx.R2 - ctx.R1;
            ctx.Z = res87 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a25f0, true); goto resume_0x020a25f0; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a25c0, 2, true);
            ctx.R1 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a25f2, true);
            goto resume_0x020a25f2;
            resume_0x020a25f0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a25e0, 1, true);
            ctx.R1 = 0;
            resume_0x020a25f2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a25e0, 3, true);
            ctx.R2 = 7;
            uint test88 = ctx.R1;
            ctx.Z = test88 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a25fa, true); goto resume_0x020a25fa; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a25e0, 1, true);
            ctx.R2 = 5;
            resume_0x020a25fa:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a25e0, 3, true) + CPUTiming.FetchCycles(0x020a2600, 4, true);
            // R1 = object + 144 is built from a copy, which leaves R0 as the object pointer for
            // FUN_020247D8.
            ctx.R1 = ctx.R0;
            uint lhs89 = ctx.R1;
            uint rhs89 = 144;
            uint res89 = lhs89 + rhs89;
            ctx.C = res89 < lhs89;
            ctx.V = (int)((lhs89 ^ res89) & (rhs89 ^ res89)) < 0;
            ctx.R1 = res89;
            NTR.Memory.Write16(ctx.R1, (ushort)ctx.R2);
            // Every FUN_020247D8 call in this routine passes 2 in R1 and 0 in R2; only the object
            // in R0 differs.
            ctx.R1 = 2;
            uint imm90 = 0;
            ctx.N = (int)imm90 < 0;
            ctx.Z = imm90 == 0;
            ctx.R2 = imm90;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020247d8, true);
            ctx.R14 = 0x020a2609;
            Recomp.PushActiveCall(0x020a2608);
            Func.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2608)) return;
            resume_0x020a2608:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2600, 4, true);
            // The signed halfword at R5+20 selects the second table. Because the compare is
            // unsigned, negative values also count as above 10 and skip it.
            ctx.R0 = 20;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint lhs91 = ctx.R0;
            uint rhs91 = 10;
            uint res91 = lhs91 - rhs91;
            ctx.Z = res91 == 0;
            ctx.C = lhs91 >= rhs91;
            // For example, -1 reads as 0xFFFFFFFF, which is higher than 10, so it goes to
            // 0x020a2698 without using the table.
            if (ctx.C && !ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2698, true); goto resume_0x020a2698; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2600, 6, true);
            // Same table layout for the second dispatch: halfwords at 0x020a261c + 2 × index,
            // target 0x020a261e + offset, so 0x14 gives 0x020a2632. Unlisted targets throw.
            uint lhs92 = ctx.R0;
            uint rhs92 = ctx.R0;
            uint res92 = lhs92 + rhs92;
            ctx.V = (int)((lhs92 ^ res92) & (rhs92 ^ res92)) < 0;
            ctx.R0 = res92;
            // For index 2, R0 = 4 + 0x020a2616 and the halfword is read at 0x020a2620.
            ctx.R0 = ctx.R0 + 0x020a2616;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            uint res93 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)res93 < 0;
            ctx.Z = res93 == 0;
            ctx.C = (ctx.R0 & 32768) != 0;
            ctx.R0 = res93;
            // Offsets are relative to 0x020a261e: 0x48 gives 0x020a2666, 0x50 gives 0x020a266e and
            // 0x7A gives 0x020a2698.
            uint t_2396 = 0x020a261e + ctx.R0;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(t_2396, true);
            uint sw_2396 = t_2396 & 0xFFFFFFFE;
            switch (sw_2396)
            {
              case 0x020a2632:
                goto resume_0x020a2632;
              case 0x020a2666:
                goto resume_0x020a2666;
              case 0x020a266e:
                goto resume_0x020a266e;
              case 0x020a2698:
                goto resume_0x020a2698;
            }
            // Reported with the dispatch site 0x020a261a. As with the first table, an unlisted
            // target is not entered.
            throw Recomp.SwitchError("FUN_020A229C", 0x020a261a, t_2396);
            resume_0x020a2632:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2620, 3, true);
            // The byte at R5+7, the one used at entry, now goes straight to FUN_02098988 without
            // FUN_02098910 first.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 7);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020a2639;
            Recomp.PushActiveCall(0x020a2638);
            Func.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2638)) return;
            resume_0x020a2638:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2620, 2, true);
            uint test94 = ctx.R0;
            ctx.Z = test94 == 0;
            // A zero result skips the bit-1 update and FUN_020247D8 and goes to the R5+26 checks
            // at 0x020a2698.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2698, true); goto resume_0x020a2698; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2620, 2, true) + CPUTiming.FetchCycles(0x020a2640, 8, true);
            // Sets bit 1 in the object found through the byte at R5+7. The 0xFFFF test then reads
            // R4+120, and the 7 or 5 it selects is written at the found object's +144.
            ctx.R2 = Loads.Word(ctx.R0 + 104);
            ctx.R1 = 2;
            ctx.R1 = ctx.R1 | ctx.R2;
            NTR.Memory.Write32(ctx.R0 + 104, ctx.R1);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 120;
            ctx.R2 = Loads.Halfword(ctx.R1);
            // This 65535 and each later one up to the value-130 block charge the word at
            // 0x020a291c. The two earlier loads charged 0x020a25dc, and the teardown check at
            // 0x020a2970 charges 0x020a29dc.
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a291c);
            ctx.R1 = 65535;
            uint res95 = ctx.R2 - ctx.R1;
            ctx.Z = res95 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2654, true); goto resume_0x020a2654; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2640, 2, true);
            ctx.R1 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2656, true);
            goto resume_0x020a2656;
            resume_0x020a2654:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2640, 1, true);
            ctx.R1 = 0;
            resume_0x020a2656:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2640, 3, true);
            // 0xFFFF gives 7 and anything else gives 5, the same mapping as at 0x020a25f2.
            ctx.R2 = 5;
            uint test96 = ctx.R1;
            ctx.Z = test96 == 0;
            // Here 5 is the default and a zero flag jumps over the 7. At 0x020a25f2 the default
            // was 7 and a non-zero flag skipped the 5. The branch sense is reversed, but the
            // mapping is the same.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a265e, true); goto resume_0x020a265e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2640, 1, true);
            ctx.R2 = 7;
            resume_0x020a265e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2640, 1, true) + CPUTiming.FetchCycles(0x020a2660, 3, true);
            ctx.R1 = ctx.R0;
            uint lhs97 = ctx.R1;
            uint rhs97 = 144;
            uint res97 = lhs97 + rhs97;
            ctx.C = res97 < lhs97;
            ctx.V = (int)((lhs97 ^ res97) & (rhs97 ^ res97)) < 0;
            ctx.R1 = res97;
            NTR.Memory.Write16(ctx.R1, (ushort)ctx.R2);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2690, true);
            goto resume_0x020a2690;
            resume_0x020a2666:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2660, 4, true);
            // Sets bit 2 (value 4) of R4+104, then falls through into the 0x020a266e case.
            ctx.R1 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = 4;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTR.Memory.Write32(ctx.R4 + 104, ctx.R0);
            // Table case 0x020a266e enters here without the bit-2 update. Case 0x020a2666 falls
            // through after making it.
            resume_0x020a266e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2660, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 120;
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a291c);
            ctx.R0 = 65535;
            uint res98 = ctx.R1 - ctx.R0;
            ctx.Z = res98 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a267e, true); goto resume_0x020a267e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2660, 2, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2680, true);
            goto resume_0x020a2680;
            resume_0x020a267e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2660, 1, true);
            ctx.R0 = 0;
            resume_0x020a2680:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2680, 3, true);
            // 0xFFFF at R4+120 gives 10 and anything else gives 8. The value is written at R4+144.
            ctx.R1 = 8;
            uint test99 = ctx.R0;
            ctx.Z = test99 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2688, true); goto resume_0x020a2688; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2680, 1, true);
            ctx.R1 = 10;
            resume_0x020a2688:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2680, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            uint lhs100 = ctx.R4;
            uint rhs100 = 0;
            uint res100 = lhs100 + rhs100;
            ctx.C = res100 < lhs100;
            ctx.V = (int)((lhs100 ^ res100) & (rhs100 ^ res100)) < 0;
            // R0 = R4 makes the shared call at 0x020a2690 act on R4 for both 0x020a2666 and
            // 0x020a266e.
            ctx.R0 = res100;
            // Join point: R0 is the object whose +144 was just written, either the found object or
            // R4. It is passed to FUN_020247D8 with 2 and 0.
            resume_0x020a2690:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2680, 4, true);
            ctx.R1 = 2;
            uint imm101 = 0;
            ctx.N = (int)imm101 < 0;
            ctx.Z = imm101 == 0;
            ctx.R2 = imm101;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020247d8, true);
            ctx.R14 = 0x020a2699;
            Recomp.PushActiveCall(0x020a2698);
            Func.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2698)) return;
            resume_0x020a2698:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2680, 4, true) + CPUTiming.FetchCycles(0x020a26a0, 2, true);
            // R7 = 26 is kept as the offset so the halfword at R5+26 can be read again after
            // FUN_020A29E0 returns. A value of -1 ends the routine without the call.
            ctx.R7 = 26;
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R7);
            ctx.R0 = 26;
            ctx.R0 = ctx.R0 - 27;
            uint lhs102 = ctx.R2;
            uint rhs102 = ctx.R0;
            uint res102 = lhs102 - rhs102;
            ctx.N = (int)res102 < 0;
            ctx.Z = res102 == 0;
            ctx.C = lhs102 >= rhs102;
            ctx.V = (int)((lhs102 ^ rhs102) & (lhs102 ^ res102)) < 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a26c6, true); goto resume_0x020a26c6; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26a0, 5, true);
            uint lhs103 = ctx.R4;
            uint rhs103 = 0;
            uint res103 = lhs103 + rhs103;
            ctx.C = res103 < lhs103;
            ctx.V = (int)((lhs103 ^ res103) & (rhs103 ^ res103)) < 0;
            ctx.R0 = res103;
            // R6 = 1 is the default outcome. It survives the call and is cleared only when R4+120
            // is not 0xFFFF.
            ctx.R1 = 1;
            uint imm104 = 1;
            ctx.N = (int)imm104 < 0;
            ctx.Z = imm104 == 0;
            ctx.R6 = imm104;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29e0, true);
            ctx.R14 = 0x020a26af;
            Recomp.PushActiveCall(0x020a26ae);
            Func.FUN_020A29E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a26ae)) return;
            resume_0x020a26ae:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26a0, 3, true);
            // Only a value of 6 at R5+26, read after the call, continues to the teardown below.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R7);
            uint lhs105 = ctx.R0;
            uint rhs105 = 6;
            uint res105 = lhs105 - rhs105;
            ctx.N = (int)res105 < 0;
            ctx.Z = res105 == 0;
            ctx.C = lhs105 >= rhs105;
            ctx.V = (int)((lhs105 ^ rhs105) & (lhs105 ^ res105)) < 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a26c6, true); goto resume_0x020a26c6; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26a0, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 120;
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a291c);
            ctx.R0 = 65535;
            uint res106 = ctx.R1 - ctx.R0;
            ctx.Z = res106 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a26c2, true); goto resume_0x020a26c2; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26c0, 1, true);
            ctx.R6 = 0;
            resume_0x020a26c2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26c0, 2, true);
            uint lhs107 = ctx.R6;
            uint rhs107 = 0;
            uint res107 = lhs107 - rhs107;
            ctx.N = (int)res107 < 0;
            ctx.Z = res107 == 0;
            ctx.C = lhs107 >= rhs107;
            ctx.V = (int)((lhs107 ^ rhs107) & (lhs107 ^ res107)) < 0;
            // A non-zero R6 here means R5+26 read 6 after the call and R4+120 is 0xFFFF. Only then
            // does the teardown at 0x020a26c8 run.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a26c8, true); goto resume_0x020a26c8; }
            // Three routes share this jump to the epilogue: the -1 test, the post-call test for 6,
            // and a zero R6.
            resume_0x020a26c6:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26c0, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29ce, true);
            goto resume_0x020a29ce;
            resume_0x020a26c8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26c0, 5, true);
            // The word at R4+184 is zeroed only when it is non-zero.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = Loads.Word(ctx.R0);
            uint test108 = ctx.R0;
            ctx.Z = test108 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a26da, true); goto resume_0x020a26da; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26c0, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 184;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            resume_0x020a26da:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26c0, 3, true) + CPUTiming.FetchCycles(0x020a26e0, 2, true);
            // A non-zero word at R4+132 is passed to FUN_020936EC in R0 and then zeroed.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R0 = Loads.Word(ctx.R0);
            uint lhs109 = ctx.R0;
            uint rhs109 = 0;
            uint res109 = lhs109 - rhs109;
            ctx.N = (int)res109 < 0;
            ctx.Z = res109 == 0;
            ctx.C = lhs109 >= rhs109;
            ctx.V = (int)((lhs109 ^ rhs109) & (lhs109 ^ res109)) < 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a26f0, true); goto resume_0x020a26f0; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26e0, 2, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ec, true);
            ctx.R14 = 0x020a26e9;
            Recomp.PushActiveCall(0x020a26e8);
            Func.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a26e8)) return;
            resume_0x020a26e8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26e0, 4, true);
            // The +132 field is zeroed only after FUN_020936EC returns, so while the callee runs
            // the field still holds the value it was given.
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 132;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            resume_0x020a26f0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26e0, 7, true);
            // 0x020a26f0 is also reached from 0x020a29b6, so it is a block entry with its own
            // event check.
            Recomp.NoteBlock(ctx, 0x020a26f0);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a26f0);
            // Clears bit 7 (value 128) of R4+104 before FUN_020A37F0(R4).
            ctx.R1 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = 128;
            // ANDing with ~128 clears bit 7 alone, so 0x83 becomes 0x03.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            uint lhs110 = ctx.R4;
            uint rhs110 = 0;
            uint res110 = lhs110 + rhs110;
            ctx.N = (int)res110 < 0;
            ctx.Z = res110 == 0;
            ctx.C = res110 < lhs110;
            ctx.V = (int)((lhs110 ^ res110) & (rhs110 ^ res110)) < 0;
            ctx.R0 = res110;
            // The cleared word is stored before FUN_020A37F0 is called, so the callee reads +104
            // with bit 7 already clear.
            NTR.Memory.Write32(ctx.R4 + 104, ctx.R1);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a37f0, true);
            ctx.R14 = 0x020a26ff;
            Recomp.PushActiveCall(0x020a26fe);
            Func.FUN_020A37F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a26fe)) return;
            resume_0x020a26fe:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a26e0, 1, true) + CPUTiming.FetchCycles(0x020a2700, 5, true);
            // R4+144 is set to 0, then FUN_020247D8 is called with R4, 2 and 0. Flow from
            // 0x020a28c4 enters at 0x020a270a with the same three argument registers.
            ctx.R0 = ctx.R4;
            ctx.R2 = 0;
            ctx.R0 = ctx.R0 + 144;
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            uint lhs111 = ctx.R4;
            uint rhs111 = 0;
            uint res111 = lhs111 + rhs111;
            ctx.C = res111 < lhs111;
            ctx.V = (int)((lhs111 ^ res111) & (rhs111 ^ res111)) < 0;
            ctx.R0 = res111;
            uint imm112 = 2;
            ctx.N = (int)imm112 < 0;
            ctx.Z = imm112 == 0;
            ctx.R1 = imm112;
            // Arrivals from 0x020a28c4 enter here and skip the +144 = 0 store above, so the 10 or
            // 8 they just wrote stays in place.
            resume_0x020a270a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2700, 2, true);
            Recomp.NoteBlock(ctx, 0x020a270a);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a270a);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020247d8, true);
            ctx.R14 = 0x020a270f;
            Recomp.PushActiveCall(0x020a270e);
            Func.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a270e)) return;
            resume_0x020a270e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2700, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29ce, true);
            goto resume_0x020a29ce;
            resume_0x020a2710:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2700, 7, true);
            // FUN_020CCAA0 is called with 235, 0, 0, 16, and 0 in the first stack slot. The fixed
            // first argument takes the place of the table value used at 0x020a2332.
            ctx.R1 = 0;
            ctx.R0 = 235;
            ctx.R2 = 0;
            uint imm113 = 16;
            ctx.N = (int)imm113 < 0;
            ctx.Z = imm113 == 0;
            ctx.R3 = imm113;
            // R1 = 0 serves both as the second argument and as the value stored at [sp].
            NTR.Memory.Write32(ctx.R13, ctx.R1);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
            ctx.R14 = 0x020a271f;
            Recomp.PushActiveCall(0x020a271e);
            Func.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a271e)) return;
            resume_0x020a271e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2700, 1, true) + CPUTiming.FetchCycles(0x020a2720, 2, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a2920);
            ctx.R0 = 0xfffffa18;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020a2725;
            Recomp.PushActiveCall(0x020a2724);
            Func.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2724)) return;
            resume_0x020a2724:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2720, 3, true);
            uint lhs114 = ctx.R0;
            uint rhs114 = 0;
            uint res114 = lhs114 + rhs114;
            ctx.N = (int)res114 < 0;
            ctx.Z = res114 == 0;
            ctx.C = res114 < lhs114;
            ctx.V = (int)((lhs114 ^ res114) & (rhs114 ^ res114)) < 0;
            ctx.R6 = res114;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020a272b;
            Recomp.PushActiveCall(0x020a272a);
            Func.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a272a)) return;
            resume_0x020a272a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2720, 6, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a2924);
            ctx.R1 = 1512;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            NTR.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint test115 = ctx.R6;
            ctx.Z = test115 == 0;
            // A zero R6 skips the effect, but FUN_020A20C4 at 0x020a275c still runs.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a275c, true); goto resume_0x020a275c; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2720, 5, true) + CPUTiming.FetchCycles(0x020a2740, 2, true);
            ctx.R0 = ctx.R4;
            uint lhs116 = ctx.R0;
            uint rhs116 = 109;
            uint res116 = lhs116 + rhs116;
            ctx.N = (int)res116 < 0;
            ctx.Z = res116 == 0;
            ctx.C = res116 < lhs116;
            ctx.V = (int)((lhs116 ^ res116) & (rhs116 ^ res116)) < 0;
            ctx.R0 = res116;
            // As in the R5+12 = 27 variant, the byte at R4+109 is parked in R7 across the virtual
            // call and then moved to R1.
            ctx.R7 = NTR.Memory.Read8(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call117 = ctx.R1;
            ctx.R14 = 0x020a2745;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(call117, (call117 & 1) != 0);
            ctx.R14 = 0x020a2745;
            Recomp.LookupFunc(call117)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2744)) return;
            resume_0x020a2744:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2740, 12, true);
            // The arguments match the R5+12 = 27 variant at 0x020a2552: the virtual call's pointer
            // in R2 and stack words 1 and 3. The one difference is that [sp+8] is zero-extended
            // here.
            ctx.R2 = ctx.R0;
            ctx.R0 = 1;
            NTR.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 3;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R0);
            // The halfword at R5+22 is zero-extended here, so 0xFFFF is passed as 65535.
            ctx.R0 = Loads.Halfword(ctx.R5 + 22);
            ctx.R1 = ctx.R7;
            ctx.R3 = 60;
            NTR.Memory.Write32(ctx.R13 + 8, ctx.R0);
            uint lhs118 = ctx.R6;
            uint rhs118 = 0;
            uint res118 = lhs118 + rhs118;
            ctx.N = (int)res118 < 0;
            ctx.Z = res118 == 0;
            ctx.C = res118 < lhs118;
            ctx.V = (int)((lhs118 ^ res118) & (rhs118 ^ res118)) < 0;
            ctx.R0 = res118;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209e704, true);
            ctx.R14 = 0x020a275d;
            Recomp.PushActiveCall(0x020a275c);
            Func.FUN_0209E704(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a275c)) return;
            resume_0x020a275c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2740, 2, true) + CPUTiming.FetchCycles(0x020a2760, 1, true);
            uint lhs119 = ctx.R4;
            uint rhs119 = 0;
            uint res119 = lhs119 + rhs119;
            ctx.N = (int)res119 < 0;
            ctx.Z = res119 == 0;
            ctx.C = res119 < lhs119;
            ctx.V = (int)((lhs119 ^ res119) & (rhs119 ^ res119)) < 0;
            ctx.R0 = res119;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a20c4, true);
            ctx.R14 = 0x020a2763;
            Recomp.PushActiveCall(0x020a2762);
            Func.FUN_020A20C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2762)) return;
            resume_0x020a2762:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2760, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29ce, true);
            goto resume_0x020a29ce;
            resume_0x020a2764:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2760, 4, true);
            // The signed halfword at R5+20 selects the third table. Values above 10, compared
            // unsigned, skip to 0x020a27e4.
            ctx.R0 = 20;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint lhs120 = ctx.R0;
            uint rhs120 = 10;
            uint res120 = lhs120 - rhs120;
            ctx.Z = res120 == 0;
            ctx.C = lhs120 >= rhs120;
            if (ctx.C && !ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a27e4, true); goto resume_0x020a27e4; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2760, 6, true);
            // Same layout for the third dispatch: halfwords at 0x020a2778 + 2 × index, target
            // 0x020a277a + offset, so 0x14 gives 0x020a278e.
            ctx.R0 = ctx.R0 + ctx.R0;
            // For index 1, R0 = 2 + 0x020a2772 and the halfword is read at 0x020a277a.
            ctx.R0 = ctx.R0 + 0x020a2772;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            // Unlike the first two dispatches, this sign extension sets no flags; only the target
            // is computed.
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint t_3540 = 0x020a277a + ctx.R0;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(t_3540, true);
            uint sw_3540 = t_3540 & 0xFFFFFFFE;
            switch (sw_3540)
            {
              case 0x020a278e:
                goto resume_0x020a278e;
              case 0x020a27b2:
                goto resume_0x020a27b2;
              case 0x020a27ba:
                goto resume_0x020a27ba;
              case 0x020a27e4:
                goto resume_0x020a27e4;
            }
            // Reported with the dispatch site 0x020a2776, handling unlisted targets as the two
            // earlier tables do.
            throw Recomp.SwitchError("FUN_020A229C", 0x020a2776, t_3540);
            resume_0x020a278e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2780, 9, true) + CPUTiming.FetchCycles(0x020a27a0, 1, true);
            // Sets bit 1 of R4+104. 0xFFFF at R4+120 then gives 7, and anything else gives 5.
            ctx.R1 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTR.Memory.Write32(ctx.R4 + 104, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 120;
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a291c);
            ctx.R0 = 65535;
            uint res121 = ctx.R1 - ctx.R0;
            ctx.Z = res121 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a27a6, true); goto resume_0x020a27a6; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27a0, 2, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a27a8, true);
            goto resume_0x020a27a8;
            resume_0x020a27a6:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27a0, 1, true);
            ctx.R0 = 0;
            resume_0x020a27a8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27a0, 3, true);
            ctx.R1 = 5;
            uint test122 = ctx.R0;
            ctx.Z = test122 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a27b0, true); goto resume_0x020a27b0; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27a0, 1, true);
            ctx.R1 = 7;
            resume_0x020a27b0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27a0, 1, true);
            // The 7-or-5 case joins the 10-or-8 cases at 0x020a27d4, where the chosen value is
            // written.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a27d4, true);
            goto resume_0x020a27d4;
            resume_0x020a27b2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27a0, 4, true);
            // Sets bit 2 (value 4) of R4+104, then falls through into the 0x020a27ba case, where
            // 0xFFFF gives 10 and anything else gives 8.
            ctx.R1 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = 4;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTR.Memory.Write32(ctx.R4 + 104, ctx.R0);
            resume_0x020a27ba:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27a0, 3, true) + CPUTiming.FetchCycles(0x020a27c0, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 120;
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a291c);
            ctx.R0 = 65535;
            uint res123 = ctx.R1 - ctx.R0;
            ctx.Z = res123 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a27ca, true); goto resume_0x020a27ca; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27c0, 2, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a27cc, true);
            goto resume_0x020a27cc;
            resume_0x020a27ca:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27c0, 1, true);
            ctx.R0 = 0;
            resume_0x020a27cc:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27c0, 3, true);
            ctx.R1 = 8;
            uint test124 = ctx.R0;
            ctx.Z = test124 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a27d4, true); goto resume_0x020a27d4; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27c0, 1, true);
            ctx.R1 = 10;
            resume_0x020a27d4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27c0, 6, true) + CPUTiming.FetchCycles(0x020a27e0, 2, true);
            // The value chosen by either case is written to R4+144, and FUN_020247D8 is called
            // with R4, 2 and 0.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            uint lhs125 = ctx.R4;
            uint rhs125 = 0;
            uint res125 = lhs125 + rhs125;
            ctx.C = res125 < lhs125;
            ctx.V = (int)((lhs125 ^ res125) & (rhs125 ^ res125)) < 0;
            ctx.R0 = res125;
            ctx.R1 = 2;
            uint imm126 = 0;
            ctx.N = (int)imm126 < 0;
            ctx.Z = imm126 == 0;
            ctx.R2 = imm126;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020247d8, true);
            ctx.R14 = 0x020a27e5;
            Recomp.PushActiveCall(0x020a27e4);
            Func.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a27e4)) return;
            // Reached after FUN_020247D8 returns, or directly when R5+20 is out of range or its
            // table entry points here.
            resume_0x020a27e4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27e0, 4, true);
            // A zero signed halfword at R5+16 ends the routine.
            ctx.R0 = 16;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint lhs127 = ctx.R0;
            uint rhs127 = 0;
            uint res127 = lhs127 - rhs127;
            ctx.N = (int)res127 < 0;
            ctx.Z = res127 == 0;
            ctx.C = lhs127 >= rhs127;
            ctx.V = (int)((lhs127 ^ rhs127) & (lhs127 ^ res127)) < 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a27ee, true); goto resume_0x020a27ee; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27e0, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29ce, true);
            goto resume_0x020a29ce;
            resume_0x020a27ee:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27e0, 8, true);
            // A record byte of 4 at 0x020eb645 sets R4+148 to 10, the same test as at 0x020a2430.
            ctx.R1 = Loads.Halfword(ctx.R5 + 12);
            ctx.R0 = 12;
            ctx.R2 = ctx.R1;
            uint res128 = ctx.R0 * ctx.R2;
            ctx.R2 = res128;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a2928);
            ctx.R0 = 0x020eb645;
            ctx.R0 = NTR.Memory.Read8(ctx.R0 + ctx.R2);
            uint res129 = ctx.R0 - 4;
            ctx.Z = res129 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2806, true); goto resume_0x020a2806; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a27e0, 1, true) + CPUTiming.FetchCycles(0x020a2800, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 10;
            ctx.R0 = ctx.R0 + 148;
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            resume_0x020a2806:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2800, 8, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 12);
            ctx.R0 = 12;
            ctx.R2 = ctx.R1;
            uint res130 = ctx.R0 * ctx.R2;
            ctx.R2 = res130;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a292c);
            ctx.R0 = 0x020eb646;
            // The same record byte that was tested against 69 near the routine's start is read
            // again here to pick a sub-case.
            ctx.R0 = NTR.Memory.Read8(ctx.R0 + ctx.R2);
            // Signed dispatch on the record byte at 0x020eb646. Above 69 goes to 0x020a281e,
            // exactly 69 to 0x020a282e, 60 to 0x020a28d2, and anything else to 0x020a295e. The
            // byte is zero-extended, 0 to 255, so the signed compare orders it the same as an
            // unsigned one would.
            uint lhs131 = ctx.R0;
            uint rhs131 = 69;
            uint res131 = lhs131 - rhs131;
            ctx.N = (int)res131 < 0;
            ctx.Z = res131 == 0;
            ctx.V = (int)((lhs131 ^ rhs131) & (lhs131 ^ res131)) < 0;
            // Z clear with N equal to V is signed greater-than, so 70 through 255 branch here.
            if (!ctx.Z && ctx.N == ctx.V) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a281e, true); goto resume_0x020a281e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2800, 1, true);
            // Once greater-than has failed, N equal to V can only mean equal, so exactly 69
            // branches here.
            if (ctx.N == ctx.V) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a282e, true); goto resume_0x020a282e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2800, 2, true);
            uint res132 = ctx.R0 - 60;
            ctx.Z = res132 == 0;
            // Below 69, only 60 has a block of its own. 0 to 59 and 61 to 68 go to the shared tail
            // at 0x020a295e.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28d2, true); goto resume_0x020a28d2; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2800, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a295e, true);
            goto resume_0x020a295e;
            resume_0x020a281e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2800, 1, true) + CPUTiming.FetchCycles(0x020a2820, 1, true);
            // Among values above 69: 130 goes to 0x020a28ee and 133 to 0x020a28a2. The values 131
            // and 132, and anything below 130 or above 133, go to 0x020a295e.
            uint lhs133 = ctx.R0;
            uint rhs133 = 133;
            uint res133 = lhs133 - rhs133;
            ctx.N = (int)res133 < 0;
            ctx.Z = res133 == 0;
            ctx.V = (int)((lhs133 ^ rhs133) & (lhs133 ^ res133)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a282c, true); goto resume_0x020a282c; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2820, 2, true);
            uint lhs134 = ctx.R0;
            uint rhs134 = 130;
            uint res134 = lhs134 - rhs134;
            ctx.N = (int)res134 < 0;
            ctx.Z = res134 == 0;
            ctx.C = lhs134 >= rhs134;
            ctx.V = (int)((lhs134 ^ rhs134) & (lhs134 ^ res134)) < 0;
            // N different from V is signed less-than, so 70 to 129 leave through 0x020a282c.
            if (ctx.N != ctx.V) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a282c, true); goto resume_0x020a282c; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2820, 1, true);
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28ee, true); goto resume_0x020a28ee; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2820, 2, true);
            uint lhs135 = ctx.R0;
            uint rhs135 = 133;
            uint res135 = lhs135 - rhs135;
            ctx.N = (int)res135 < 0;
            ctx.Z = res135 == 0;
            ctx.C = lhs135 >= rhs135;
            ctx.V = (int)((lhs135 ^ rhs135) & (lhs135 ^ res135)) < 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28a2, true); goto resume_0x020a28a2; }
            resume_0x020a282c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2820, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a295e, true);
            goto resume_0x020a295e;
            resume_0x020a282e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2820, 9, true) + CPUTiming.FetchCycles(0x020a2840, 1, true);
            // Value 69: clears bit 1 of R4+104.
            ctx.R1 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = 2;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 120;
            NTR.Memory.Write32(ctx.R4 + 104, ctx.R1);
            // With bit 1 cleared, the +120 test chooses between the full block at 0x020a2848 and
            // the short path at 0x020a288e, which only clears +144.
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a291c);
            ctx.R0 = 65535;
            uint res136 = ctx.R1 - ctx.R0;
            ctx.Z = res136 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2846, true); goto resume_0x020a2846; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2840, 2, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2848, true);
            goto resume_0x020a2848;
            resume_0x020a2846:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2840, 1, true);
            ctx.R0 = 0;
            resume_0x020a2848:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2840, 2, true);
            uint test137 = ctx.R0;
            ctx.Z = test137 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a288e, true); goto resume_0x020a288e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2840, 10, true) + CPUTiming.FetchCycles(0x020a2860, 2, true);
            // When R4+120 is 0xFFFF, bit 31 (2 << 30 = 0x80000000) of the word at 0x021a5ef0 +
            // byte(R4+109) × 176 selects 72 if set and 6 if clear. The result is stored as a
            // halfword at R4+150. For example, index 2 reads 0x021a5ef0 + 352.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 109;
            ctx.R1 = NTR.Memory.Read8(ctx.R0);
            ctx.R0 = 176;
            ctx.R2 = ctx.R1;
            uint res138 = ctx.R0 * ctx.R2;
            ctx.R2 = res138;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a2930);
            ctx.R0 = 0x021a5ef0;
            // The full word is read at 0x021a5ef0 + index × 176, four bytes before the 0x021a5ef4
            // byte tested with the same stride at 0x020a2480.
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R2);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 30;
            // Only bit 31 is tested. A word of 0x80000001 gives 72, and 0x7FFFFFFF gives 6.
            uint res139 = ctx.R0 & ctx.R1;
            ctx.Z = res139 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2868, true); goto resume_0x020a2868; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2860, 2, true);
            ctx.R1 = 72;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a286a, true);
            goto resume_0x020a286a;
            resume_0x020a2868:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2860, 1, true);
            ctx.R1 = 6;
            resume_0x020a286a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2860, 11, true) + CPUTiming.FetchCycles(0x020a2880, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 150;
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // FUN_020A3B2C is called with R4, the signed halfword just stored at R4+150, 0, and 1
            // << 12 = 4096, with stack words 0 and 1. R6 = 0 is reused afterwards to clear R4+144.
            ctx.R6 = 0;
            NTR.Memory.Write32(ctx.R13, ctx.R6);
            ctx.R3 = 1;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R3);
            ctx.R1 = 150;
            // The value just stored is read back sign-extended. 72 and 6 are both positive as
            // halfwords, so R1 equals the stored value.
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            uint lhs140 = ctx.R4;
            uint rhs140 = 0;
            uint res140 = lhs140 + rhs140;
            ctx.V = (int)((lhs140 ^ res140) & (rhs140 ^ res140)) < 0;
            ctx.R0 = res140;
            ctx.R2 = 0;
            // R3 = 1 has already gone to [sp+4]. Shifted left by 12 it becomes 4096, the fourth
            // argument. C takes bit 20 of 1, which is 0.
            uint res141 = ctx.R3 << 12;
            ctx.N = (int)res141 < 0;
            ctx.Z = res141 == 0;
            ctx.C = (ctx.R3 & 1048576) != 0;
            ctx.R3 = res141;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a3b2c, true);
            ctx.R14 = 0x020a2887;
            Recomp.PushActiveCall(0x020a2886);
            Func.FUN_020A3B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2886)) return;
            resume_0x020a2886:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2880, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            // R6 = 0 is used again after the call. This relies on FUN_020A3B2C leaving R6
            // unchanged, as the ARM calling convention requires of callees for R4–R11.
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R6);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2896, true);
            goto resume_0x020a2896;
            resume_0x020a288e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2880, 4, true);
            // Without the 0xFFFF marker, +144 is cleared and the call is skipped.
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 144;
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            resume_0x020a2896:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2880, 5, true);
            uint lhs142 = ctx.R4;
            uint rhs142 = 0;
            uint res142 = lhs142 + rhs142;
            ctx.C = res142 < lhs142;
            ctx.V = (int)((lhs142 ^ res142) & (rhs142 ^ res142)) < 0;
            ctx.R0 = res142;
            ctx.R1 = 2;
            uint imm143 = 0;
            ctx.N = (int)imm143 < 0;
            ctx.Z = imm143 == 0;
            ctx.R2 = imm143;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020247d8, true);
            ctx.R14 = 0x020a28a1;
            Recomp.PushActiveCall(0x020a28a0);
            Func.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a28a0)) return;
            // Value 69 continues to the shared R5+26 tail at 0x020a295e after this call.
            resume_0x020a28a0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28a0, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a295e, true);
            goto resume_0x020a295e;
            resume_0x020a28a2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28a0, 3, true);
            // Value 133 needs the object found through the byte at R5+7. Its +120 being 0xFFFF
            // selects 10, and anything else selects 8; the value is written to R4+144 at
            // 0x020a28c4.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 7);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020a28a9;
            Recomp.PushActiveCall(0x020a28a8);
            Func.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a28a8)) return;
            resume_0x020a28a8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28a0, 2, true);
            uint test144 = ctx.R0;
            ctx.Z = test144 == 0;
            // If no object is found through R5+7, value 133 goes to the shared tail without
            // writing R4+144.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a295e, true); goto resume_0x020a295e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28a0, 5, true);
            // R0 is advanced to the object's +120 in place, so the pointer itself is dropped. The
            // write and call that follow act on R4.
            ctx.R0 = ctx.R0 + 120;
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a291c);
            ctx.R0 = 65535;
            uint res145 = ctx.R1 - ctx.R0;
            ctx.Z = res145 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28ba, true); goto resume_0x020a28ba; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28a0, 2, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28bc, true);
            goto resume_0x020a28bc;
            resume_0x020a28ba:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28a0, 1, true);
            ctx.R0 = 0;
            resume_0x020a28bc:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28a0, 2, true) + CPUTiming.FetchCycles(0x020a28c0, 1, true);
            ctx.R1 = 8;
            uint test146 = ctx.R0;
            ctx.Z = test146 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28c4, true); goto resume_0x020a28c4; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28c0, 1, true);
            ctx.R1 = 10;
            resume_0x020a28c4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28c0, 7, true);
            // 0x020a28c4 is also the join from 0x020a28ec, so it counts as a block entry with its
            // own event check.
            Recomp.NoteBlock(ctx, 0x020a28c4);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a28c4);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            uint lhs147 = ctx.R4;
            uint rhs147 = 0;
            uint res147 = lhs147 + rhs147;
            ctx.C = res147 < lhs147;
            ctx.V = (int)((lhs147 ^ res147) & (rhs147 ^ res147)) < 0;
            ctx.R0 = res147;
            ctx.R1 = 2;
            uint imm148 = 0;
            ctx.N = (int)imm148 < 0;
            ctx.Z = imm148 == 0;
            ctx.R2 = imm148;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a270a, true);
            // The goto reuses the call at 0x020a270a, whose tail jumps to the epilogue. Values 133
            // and 60 therefore end the routine without the R5+26 tail at 0x020a295e.
            goto resume_0x020a270a;
            resume_0x020a28d2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28c0, 6, true);
            // Value 60 makes the same 10-or-8 choice, but from R4's own +120.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 120;
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a291c);
            ctx.R0 = 65535;
            uint res149 = ctx.R1 - ctx.R0;
            ctx.Z = res149 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28e2, true); goto resume_0x020a28e2; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28c0, 1, true) + CPUTiming.FetchCycles(0x020a28e0, 1, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28e4, true);
            goto resume_0x020a28e4;
            resume_0x020a28e2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28e0, 1, true);
            ctx.R0 = 0;
            resume_0x020a28e4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28e0, 3, true);
            ctx.R1 = 8;
            uint test150 = ctx.R0;
            ctx.Z = test150 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28ec, true); goto resume_0x020a28ec; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28e0, 1, true);
            ctx.R1 = 10;
            resume_0x020a28ec:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28e0, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a28c4, true);
            // Value 60 then writes R4+144 and calls FUN_020247D8 through 0x020a28c4, in the same
            // way as value 133.
            goto resume_0x020a28c4;
            resume_0x020a28ee:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28e0, 3, true);
            // Value 130 keeps the found object in R6. It continues only if the object's +120 is
            // 0xFFFF and bit 5 of its +104 is clear.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 7);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020a28f5;
            Recomp.PushActiveCall(0x020a28f4);
            Func.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a28f4)) return;
            resume_0x020a28f4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28e0, 2, true);
            uint test151 = ctx.R0;
            ctx.Z = test151 == 0;
            // R6 takes the result whether or not it is zero. The zero test reads Z set from the
            // same value.
            ctx.R6 = test151;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a295e, true); goto resume_0x020a295e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a28e0, 4, true) + CPUTiming.FetchCycles(0x020a2900, 1, true);
            // R0 is advanced to +120 for the test, while R6 keeps the object for FUN_020A3B2C,
            // FUN_020C4A2C and FUN_020C4B1C.
            ctx.R0 = ctx.R0 + 120;
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a291c);
            ctx.R0 = 65535;
            uint res152 = ctx.R1 - ctx.R0;
            ctx.Z = res152 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2906, true); goto resume_0x020a2906; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2900, 2, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2908, true);
            goto resume_0x020a2908;
            resume_0x020a2906:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2900, 1, true);
            ctx.R0 = 0;
            resume_0x020a2908:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2900, 2, true);
            uint test153 = ctx.R0;
            ctx.Z = test153 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a295e, true); goto resume_0x020a295e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2900, 5, true);
            ctx.R0 = Loads.Word(ctx.R6 + 104);
            ctx.R0 = ctx.R0 << 26;
            ctx.R0 = ctx.R0 >> 31;
            uint res154 = ctx.R0 - 1;
            ctx.Z = res154 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2934, true); goto resume_0x020a2934; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2900, 2, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2936, true);
            goto resume_0x020a2936;
            resume_0x020a2934:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2920, 1, true);
            ctx.R0 = 0;
            resume_0x020a2936:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2920, 2, true);
            uint test155 = ctx.R0;
            ctx.Z = test155 == 0;
            // A set bit 5 gives R0 = 1, which skips to the shared tail. Only a clear bit lets
            // FUN_020A3B2C run.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a295e, true); goto resume_0x020a295e; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2920, 3, true) + CPUTiming.FetchCycles(0x020a2940, 6, true);
            // FUN_020A3B2C is called with the object, 2, 0, and 2 << 11 = 4096, with stack words 0
            // and 1. The fourth argument matches the value-69 path, but the second is a fixed 2
            // rather than a stored halfword.
            ctx.R2 = 0;
            ctx.R1 = 2;
            // R2 = 0 is stored to [sp] and stays in R2 as the third argument. [sp+4] then gets 1.
            NTR.Memory.Write32(ctx.R13, ctx.R2);
            ctx.R0 = 1;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint lhs156 = ctx.R6;
            uint rhs156 = 0;
            uint res156 = lhs156 + rhs156;
            ctx.V = (int)((lhs156 ^ res156) & (rhs156 ^ res156)) < 0;
            ctx.R0 = res156;
            uint res157 = ctx.R1 << 11;
            ctx.N = (int)res157 < 0;
            ctx.Z = res157 == 0;
            ctx.C = (ctx.R1 & 2097152) != 0;
            ctx.R3 = res157;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a3b2c, true);
            ctx.R14 = 0x020a294d;
            Recomp.PushActiveCall(0x020a294c);
            Func.FUN_020A3B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a294c)) return;
            resume_0x020a294c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2940, 4, true);
            // Two follow-up calls act on the same object, passing the fixed addresses 0x0210835c
            // and 0x02108320 in R1.
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a29d4);
            // The two addresses are charged as word reads at 0x020a29d4 and 0x020a29d8. R0 is
            // reset to R6 before each call because the first call's result replaces R0.
            ctx.R1 = 0x0210835c;
            uint lhs158 = ctx.R6;
            uint rhs158 = 0;
            uint res158 = lhs158 + rhs158;
            ctx.N = (int)res158 < 0;
            ctx.Z = res158 == 0;
            ctx.C = res158 < lhs158;
            ctx.V = (int)((lhs158 ^ res158) & (rhs158 ^ res158)) < 0;
            ctx.R0 = res158;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020c4a2c, true);
            ctx.R14 = 0x020a2955;
            Recomp.PushActiveCall(0x020a2954);
            Func.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2954)) return;
            resume_0x020a2954:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2940, 4, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a29d8);
            ctx.R1 = 0x02108320;
            uint lhs159 = ctx.R6;
            uint rhs159 = 0;
            uint res159 = lhs159 + rhs159;
            ctx.N = (int)res159 < 0;
            ctx.Z = res159 == 0;
            ctx.C = res159 < lhs159;
            ctx.V = (int)((lhs159 ^ res159) & (rhs159 ^ res159)) < 0;
            ctx.R0 = res159;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020c4b1c, true);
            ctx.R14 = 0x020a295d;
            Recomp.PushActiveCall(0x020a295c);
            Func.FUN_020C4B1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a295c)) return;
            resume_0x020a295c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2940, 1, true);
            // The value-130 path ends the routine here, without the R5+26 tail.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29ce, true);
            goto resume_0x020a29ce;
            resume_0x020a295e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2940, 1, true) + CPUTiming.FetchCycles(0x020a2960, 4, true);
            // This shared tail starts with the same -1 test on R5+26 as at 0x020a241e.
            ctx.R0 = 26;
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R0 - 27;
            uint res160 = ctx.R2 - ctx.R0;
            ctx.Z = res160 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2970, true); goto resume_0x020a2970; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2960, 4, true);
            uint lhs161 = ctx.R4;
            uint rhs161 = 0;
            uint res161 = lhs161 + rhs161;
            ctx.C = res161 < lhs161;
            ctx.V = (int)((lhs161 ^ res161) & (rhs161 ^ res161)) < 0;
            ctx.R0 = res161;
            uint imm162 = 1;
            ctx.N = (int)imm162 < 0;
            ctx.Z = imm162 == 0;
            ctx.R1 = imm162;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29e0, true);
            ctx.R14 = 0x020a2971;
            Recomp.PushActiveCall(0x020a2970);
            Func.FUN_020A29E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a2970)) return;
            resume_0x020a2970:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2960, 4, true);
            // R0 = 26 is rebuilt because it no longer holds the offset. After the call R0 is
            // FUN_020A29E0's result, and when the call was skipped R0 is still the -1 from the
            // comparison.
            ctx.R0 = 26;
            // A value of 6 at R5+26, read after the call, leads to teardown, and 8 leads to
            // 0x020a29b8. Any other value ends the routine.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint res163 = ctx.R0 - 6;
            ctx.Z = res163 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29b8, true); goto resume_0x020a29b8; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2960, 4, true) + CPUTiming.FetchCycles(0x020a2980, 2, true);
            // Teardown happens only when R4+120 is 0xFFFF. It clears +184 and +132 as at
            // 0x020a26c8, then continues at 0x020a26f0.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 120;
            ctx.R1 = Loads.Halfword(ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a29dc);
            ctx.R0 = 65535;
            uint res164 = ctx.R1 - ctx.R0;
            ctx.Z = res164 == 0;
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a2988, true); goto resume_0x020a2988; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2980, 2, true);
            ctx.R0 = 1;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a298a, true);
            goto resume_0x020a298a;
            resume_0x020a2988:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2980, 1, true);
            ctx.R0 = 0;
            resume_0x020a298a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2980, 2, true);
            uint lhs165 = ctx.R0;
            uint rhs165 = 0;
            uint res165 = lhs165 - rhs165;
            ctx.N = (int)res165 < 0;
            ctx.Z = res165 == 0;
            ctx.C = lhs165 >= rhs165;
            ctx.V = (int)((lhs165 ^ rhs165) & (lhs165 ^ res165)) < 0;
            // A zero flag, meaning R4+120 is not 0xFFFF, ends the routine with no teardown.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29ce, true); goto resume_0x020a29ce; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2980, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = Loads.Word(ctx.R0);
            uint test166 = ctx.R0;
            ctx.Z = test166 == 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29a0, true); goto resume_0x020a29a0; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2980, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 184;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            resume_0x020a29a0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a29a0, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R0 = Loads.Word(ctx.R0);
            uint lhs167 = ctx.R0;
            uint rhs167 = 0;
            uint res167 = lhs167 - rhs167;
            ctx.N = (int)res167 < 0;
            ctx.Z = res167 == 0;
            ctx.C = lhs167 >= rhs167;
            ctx.V = (int)((lhs167 ^ rhs167) & (lhs167 ^ res167)) < 0;
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29b6, true); goto resume_0x020a29b6; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a29a0, 2, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ec, true);
            ctx.R14 = 0x020a29af;
            Recomp.PushActiveCall(0x020a29ae);
            Func.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a29ae)) return;
            resume_0x020a29ae:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a29a0, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 132;
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            resume_0x020a29b6:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a29a0, 1, true);
            // From here the teardown shares four steps with the 0x020a2698 path: the bit-7 clear,
            // the FUN_020A37F0 call, the +144 = 0 store and the FUN_020247D8 call.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a26f0, true);
            goto resume_0x020a26f0;
            resume_0x020a29b8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a29a0, 2, true);
            uint lhs168 = ctx.R0;
            uint rhs168 = 8;
            uint res168 = lhs168 - rhs168;
            ctx.N = (int)res168 < 0;
            ctx.Z = res168 == 0;
            ctx.C = lhs168 >= rhs168;
            ctx.V = (int)((lhs168 ^ rhs168) & (lhs168 ^ res168)) < 0;
            // Only 8 reaches the block below. -1 and any value other than 6 and 8 end the routine.
            if (!ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a29ce, true); goto resume_0x020a29ce; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a29a0, 2, true) + CPUTiming.FetchCycles(0x020a29c0, 5, true);
            // Value 8: R6 = 6 is stored at R4+150, FUN_020953C8 is called with the byte at R5+6,
            // and R6 is then stored at R4+144.
            ctx.R0 = ctx.R4;
            ctx.R6 = 6;
            uint lhs169 = ctx.R0;
            uint rhs169 = 150;
            uint res169 = lhs169 + rhs169;
            ctx.N = (int)res169 < 0;
            ctx.Z = res169 == 0;
            ctx.C = res169 < lhs169;
            ctx.V = (int)((lhs169 ^ res169) & (rhs169 ^ res169)) < 0;
            ctx.R0 = res169;
            // R4+150 gets 6 here, one of the two values the value-69 path writes there.
            NTR.Memory.Write16(ctx.R0, (ushort)ctx.R6);
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 6);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x020953c8, true);
            ctx.R14 = 0x020a29cb;
            Recomp.PushActiveCall(0x020a29ca);
            Func.FUN_020953C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a29ca)) return;
            resume_0x020a29ca:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x020a29c0, 2, true);
            // R4 is overwritten here; the epilogue reloads it from the frame.
            uint lhs170 = ctx.R4;
            uint rhs170 = 144;
            uint res170 = lhs170 + rhs170;
            ctx.N = (int)res170 < 0;
            ctx.Z = res170 == 0;
            ctx.C = res170 < lhs170;
            ctx.V = (int)((lhs170 ^ res170) & (rhs170 ^ res170)) < 0;
            ctx.R4 = res170;
            // As at 0x020a2886, R6 is expected to survive the call, so R4+144 receives 6, the same
            // value written to R4+150.
            NTR.Memory.Write16(ctx.R4, (ushort)ctx.R6);
            // Paths that finish normally converge here. The added 1 and the fetch charge apply to
            // every arrival, whether by goto or by fall-through.
            resume_0x020a29ce:
            NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a29c0, 2, true);
            // Epilogue: releases the 120 bytes of locals, reloads R3–R7 and the return address
            // from the 24-byte save area, and restores SP to its value on entry.
            ctx.R13 = ctx.R13 + 120;
            uint frame = ctx.R13;
            ctx.R3 = NTR.Memory.Read32(frame);
            ctx.R4 = NTR.Memory.Read32(frame + 4);
            ctx.R5 = NTR.Memory.Read32(frame + 8);
            ctx.R6 = NTR.Memory.Read32(frame + 12);
            ctx.R7 = NTR.Memory.Read32(frame + 16);
            uint retAddr = NTR.Memory.Read32(frame + 20);
            // The six reads count as one burst. false marks them as reads, where the prologue's
            // six writes passed true.
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
            ctx.R13 = frame + 24;
            // The return is charged as a jump. Bit 0 of the popped address selects Thumb timing.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
            uint t_10536 = retAddr & 0xFFFFFFFE;
            // In the normal case the popped return address, with bit 0 cleared, equals the link
            // register saved on entry, and the routine returns to its caller.
            if (t_10536 == lr) goto done;
            // This switch is reached only when the return address read back from the frame differs
            // from the entry link register. A target that lands on one of this routine's labels
            // continues there instead of returning.
            switch (t_10536)
            {
              // Labels that are reached only as return points of direct calls, such as 0x020a22ac
              // and 0x020a2330, have no case here. Such an address falls to the range check below
              // and throws.
              case 0x020a22d6: goto resume_0x020a22d6;
              case 0x020a22e6: goto resume_0x020a22e6;
              case 0x020a22e8: goto resume_0x020a22e8;
              case 0x020a22f4: goto resume_0x020a22f4;
              case 0x020a22fe: goto resume_0x020a22fe;
              case 0x020a2300: goto resume_0x020a2300;
              case 0x020a2314: goto resume_0x020a2314;
              case 0x020a231e: goto resume_0x020a231e;
              case 0x020a2332: goto resume_0x020a2332;
              case 0x020a2346: goto resume_0x020a2346;
              case 0x020a235a: goto resume_0x020a235a;
              case 0x020a2362: goto resume_0x020a2362;
              case 0x020a2368: goto resume_0x020a2368;
              case 0x020a23b2: goto resume_0x020a23b2;
              case 0x020a23d4: goto resume_0x020a23d4;
              case 0x020a23f0: goto resume_0x020a23f0;
              case 0x020a23f4: goto resume_0x020a23f4;
              case 0x020a23fc: goto resume_0x020a23fc;
              case 0x020a241e: goto resume_0x020a241e;
              case 0x020a2430: goto resume_0x020a2430;
              case 0x020a2448: goto resume_0x020a2448;
              case 0x020a2450: goto resume_0x020a2450;
              case 0x020a2456: goto resume_0x020a2456;
              case 0x020a246e: goto resume_0x020a246e;
              case 0x020a2470: goto resume_0x020a2470;
              case 0x020a2482: goto resume_0x020a2482;
              case 0x020a2484: goto resume_0x020a2484;
              case 0x020a24b2: goto resume_0x020a24b2;
              case 0x020a24b8: goto resume_0x020a24b8;
              case 0x020a24c0: goto resume_0x020a24c0;
              case 0x020a24ee: goto resume_0x020a24ee;
              case 0x020a24f0: goto resume_0x020a24f0;
              case 0x020a250c: goto resume_0x020a250c;
              case 0x020a2552: goto resume_0x020a2552;
              case 0x020a2568: goto resume_0x020a2568;
              case 0x020a2598: goto resume_0x020a2598;
              case 0x020a259e: goto resume_0x020a259e;
              case 0x020a25f0: goto resume_0x020a25f0;
              case 0x020a25f2: goto resume_0x020a25f2;
              case 0x020a25fa: goto resume_0x020a25fa;
              case 0x020a2608: goto resume_0x020a2608;
              case 0x020a2632: goto resume_0x020a2632;
              case 0x020a2654: goto resume_0x020a2654;
              case 0x020a2656: goto resume_0x020a2656;
              case 0x020a265e: goto resume_0x020a265e;
              case 0x020a2666: goto resume_0x020a2666;
              case 0x020a266e: goto resume_0x020a266e;
              case 0x020a267e: goto resume_0x020a267e;
              case 0x020a2680: goto resume_0x020a2680;
              case 0x020a2688: goto resume_0x020a2688;
              case 0x020a2690: goto resume_0x020a2690;
              case 0x020a2698: goto resume_0x020a2698;
              case 0x020a26c2: goto resume_0x020a26c2;
              case 0x020a26c6: goto resume_0x020a26c6;
              case 0x020a26c8: goto resume_0x020a26c8;
              case 0x020a26da: goto resume_0x020a26da;
              case 0x020a26f0: goto resume_0x020a26f0;
              case 0x020a270a: goto resume_0x020a270a;
              case 0x020a2710: goto resume_0x020a2710;
              case 0x020a2744: goto resume_0x020a2744;
              case 0x020a275c: goto resume_0x020a275c;
              case 0x020a2764: goto resume_0x020a2764;
              case 0x020a278e: goto resume_0x020a278e;
              case 0x020a27a6: goto resume_0x020a27a6;
              case 0x020a27a8: goto resume_0x020a27a8;
              case 0x020a27b0: goto resume_0x020a27b0;
              case 0x020a27b2: goto resume_0x020a27b2;
              case 0x020a27ba: goto resume_0x020a27ba;
              case 0x020a27ca: goto resume_0x020a27ca;
              case 0x020a27cc: goto resume_0x020a27cc;
              case 0x020a27d4: goto resume_0x020a27d4;
              case 0x020a27e4: goto resume_0x020a27e4;
              case 0x020a27ee: goto resume_0x020a27ee;
              case 0x020a2806: goto resume_0x020a2806;
              case 0x020a281e: goto resume_0x020a281e;
              case 0x020a282c: goto resume_0x020a282c;
              case 0x020a282e: goto resume_0x020a282e;
              case 0x020a2846: goto resume_0x020a2846;
              case 0x020a2848: goto resume_0x020a2848;
              case 0x020a2868: goto resume_0x020a2868;
              case 0x020a286a: goto resume_0x020a286a;
              case 0x020a288e: goto resume_0x020a288e;
              case 0x020a2896: goto resume_0x020a2896;
              case 0x020a28a2: goto resume_0x020a28a2;
              case 0x020a28ba: goto resume_0x020a28ba;
              case 0x020a28bc: goto resume_0x020a28bc;
              case 0x020a28c4: goto resume_0x020a28c4;
              case 0x020a28d2: goto resume_0x020a28d2;
              case 0x020a28e2: goto resume_0x020a28e2;
              case 0x020a28e4: goto resume_0x020a28e4;
              case 0x020a28ec: goto resume_0x020a28ec;
              case 0x020a28ee: goto resume_0x020a28ee;
              case 0x020a2906: goto resume_0x020a2906;
              case 0x020a2908: goto resume_0x020a2908;
              case 0x020a2934: goto resume_0x020a2934;
              case 0x020a2936: goto resume_0x020a2936;
              case 0x020a295e: goto resume_0x020a295e;
              case 0x020a2970: goto resume_0x020a2970;
              case 0x020a2988: goto resume_0x020a2988;
              case 0x020a298a: goto resume_0x020a298a;
              case 0x020a29a0: goto resume_0x020a29a0;
              case 0x020a29b6: goto resume_0x020a29b6;
              case 0x020a29b8: goto resume_0x020a29b8;
              case 0x020a29ce: goto resume_0x020a29ce;
            }
            // A return address inside this routine's body that matches none of the labels above
            // cannot be resumed, so it throws. The range is 0x020a229e up to, but not including,
            // 0x020a229e + 0x742 = 0x020a29e0. Because the subtraction is unsigned, an address
            // below the start wraps to a huge value and also fails the test.
            if (t_10536 - 0x020a229e < 0x00000742) throw Recomp.JumpError("FUN_020A229C", 0x020a29d0, retAddr);
            // Any other target leaves this routine. R14 is read before the indirect jump so that
            // the tail jump receives both the link value live at the jump and the entry lr.
            uint next_lr_20770 = ctx.R14;
            Recomp.IndirectJump(ctx, retAddr);
            Recomp.TailJump(ctx, next_lr_20770, lr);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address. The mask
            // 4294967263 is 0xFFFFFFDF, which clears only that bit first, so an odd return
            // address sets it and an even one leaves it clear.
            done:
            ctx.WriteCPSR((ctx.CPSR & 4294967263) | ((retAddr & 1) << 5), 0xFF);
        }
    }
}
