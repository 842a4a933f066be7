using System;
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
            /// Renders the value at +52 of the object in R0 as tile ids, then sets up or hides one
            /// slot object per cell. The slot object pointers sit at +0, +4, … of that object, the
            /// start position is the halfword at +56, the halfword at +58 is passed through
            /// unchanged, and the flags word is at +60. Flags fields: bits 0-1 padding/alignment
            /// mode, bits 2-4 record index, bits 5-6 passed in R3, bits 7-9 passed as a stack
            /// argument, bit 10 visible, bits 11-12 leading tile, bit 13 pad and separator, bits
            /// 14-15 trailing tile, bit 16 fixed cell, bits 17-20 width, bits 21-24 slot count.
            /// </summary>
            public static void FUN_0202620C(RecompContext ctx)
            {
                // The address noted here is the routine's own entry. The same value names the
                // first block in NoteBlock and HandleEvents below, so entry and the first block
                // are tracked under one address.
                Recomp.NoteEntry(33710604u);
                // The guard is the caller's return address with the Thumb bit cleared. It is taken
                // before the resume jump, so the epilogue can tell a normal return from a popped
                // address on both paths.
                uint guard = ctx.R14 & ~1u;
                // A pending resume jumps straight to the label for the recorded address, skipping
                // the prologue and the stack pushes.
                if (Recomp.HasPendingResume)
                {
                    // Each test names one label address, and the first that returns true jumps
                    // straight there with the registers and stack as ctx now holds them. All 49
                    // labels L0 to L48 are listed, including L10 and L11 right after the
                    // FUN_020185E8 calls. When none matches, control goes on to the normal
                    // prologue below.
                    if (Recomp.TakePendingResume(33710620u)) goto L0;
                    if (Recomp.TakePendingResume(33710638u)) goto L1;
                    if (Recomp.TakePendingResume(33710666u)) goto L2;
                    if (Recomp.TakePendingResume(33710682u)) goto L3;
                    if (Recomp.TakePendingResume(33710684u)) goto L4;
                    if (Recomp.TakePendingResume(33710704u)) goto L5;
                    if (Recomp.TakePendingResume(33710720u)) goto L6;
                    if (Recomp.TakePendingResume(33710736u)) goto L7;
                    if (Recomp.TakePendingResume(33710750u)) goto L8;
                    if (Recomp.TakePendingResume(33710756u)) goto L9;
                    if (Recomp.TakePendingResume(33710768u)) goto L10;
                    if (Recomp.TakePendingResume(33710778u)) goto L11;
                    if (Recomp.TakePendingResume(33710786u)) goto L12;
                    if (Recomp.TakePendingResume(33710804u)) goto L13;
                    if (Recomp.TakePendingResume(33710814u)) goto L14;
                    if (Recomp.TakePendingResume(33710818u)) goto L15;
                    if (Recomp.TakePendingResume(33710820u)) goto L16;
                    if (Recomp.TakePendingResume(33710824u)) goto L17;
                    if (Recomp.TakePendingResume(33710842u)) goto L18;
                    if (Recomp.TakePendingResume(33710868u)) goto L19;
                    if (Recomp.TakePendingResume(33710886u)) goto L20;
                    if (Recomp.TakePendingResume(33710902u)) goto L21;
                    if (Recomp.TakePendingResume(33710916u)) goto L22;
                    if (Recomp.TakePendingResume(33710924u)) goto L23;
                    if (Recomp.TakePendingResume(33710928u)) goto L24;
                    if (Recomp.TakePendingResume(33710934u)) goto L25;
                    if (Recomp.TakePendingResume(33710938u)) goto L26;
                    if (Recomp.TakePendingResume(33710944u)) goto L27;
                    if (Recomp.TakePendingResume(33710954u)) goto L28;
                    if (Recomp.TakePendingResume(33710962u)) goto L29;
                    if (Recomp.TakePendingResume(33710976u)) goto L30;
                    if (Recomp.TakePendingResume(33710986u)) goto L31;
                    if (Recomp.TakePendingResume(33711010u)) goto L32;
                    if (Recomp.TakePendingResume(33711064u)) goto L33;
                    if (Recomp.TakePendingResume(33711068u)) goto L34;
                    if (Recomp.TakePendingResume(33711100u)) goto L35;
                    if (Recomp.TakePendingResume(33711136u)) goto L36;
                    if (Recomp.TakePendingResume(33711166u)) goto L37;
                    if (Recomp.TakePendingResume(33711224u)) goto L38;
                    if (Recomp.TakePendingResume(33711234u)) goto L39;
                    if (Recomp.TakePendingResume(33711260u)) goto L40;
                    if (Recomp.TakePendingResume(33711274u)) goto L41;
                    if (Recomp.TakePendingResume(33711284u)) goto L42;
                    if (Recomp.TakePendingResume(33711286u)) goto L43;
                    if (Recomp.TakePendingResume(33711290u)) goto L44;
                    if (Recomp.TakePendingResume(33711302u)) goto L45;
                    if (Recomp.TakePendingResume(33711312u)) goto L46;
                    if (Recomp.TakePendingResume(33711326u)) goto L47;
                    if (Recomp.TakePendingResume(33711336u)) goto L48;
                }
                // Fetch cost is charged by instruction count for each straight run of code. Each
                // branch arm below adds its own fetch and jump costs, so the total follows the
                // path actually taken.
                Scheduler.Cycles += CPUTiming.FetchCycles(33710592u, 7, thumb: true);
                // Event checks run at entry and at every loop head (L1, L7, L9, L13, L23, L26,
                // L29, L35 and L46), so each pass of each loop gives pending events a chance to
                // run.
                Recomp.NoteBlock(ctx, 33710604u);
                // Pending scheduler events run before the block body, so the cycle count stays in
                // step with the block order.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33710604u);
                // The prologue stores R4, R5, R6, R7 and R14 as five words from sp-20 upward,
                // lowest register at the lowest address, and only then lowers R13 by 20. R4 to R7
                // are all overwritten below, so these saved copies are what the caller gets back.
                UInt32 v0 = ctx.R13;
                UInt32 v1 = v0 - 20u;
                Memory.Write32(v1, ctx.R4);
                UInt32 v2 = ctx.R5;
                Memory.Write32(v1 + 4u, v2);
                UInt32 v3 = ctx.R6;
                Memory.Write32(v1 + 8u, v3);
                UInt32 v4 = ctx.R7;
                Memory.Write32(v1 + 12u, v4);
                UInt32 v5 = ctx.R14;
                Memory.Write32(v1 + 16u, v5);
                // The five pushed words are sequential stores, so the sequential saving is
                // subtracted once for the group.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v1, 5, true);
                ctx.R13 = v0 - 20u;
                UInt32 v6 = ctx.R13;
                // Local frame of 132 bytes. sp+0..31 are the outgoing stack arguments for
                // FUN_02026500. sp+32 is the negative flag and sp+36 the tile-list read cursor.
                // sp+40 holds the base tile id, later the separator id. sp+44 is the working
                // value, sp+48 the record word at +4, sp+52 the pitch, sp+56/60 hold base+16 and
                // base+17, and sp+64 holds pitch-2. sp+68..119 is the 13-entry tile list and
                // sp+120..129 the 10 cell bytes.
                ctx.R13 = v6 - 132u;
                // R5 keeps the object pointer for the whole routine. The slot object pointers, the
                // value, the start position, the pass-through halfword and the flags are all read
                // relative to it, which leaves R0 free for scratch from here on.
                UInt32 v7 = ctx.R0;
                ctx.R5 = v7;
                UInt32 v8 = v7;
                UInt32 v9 = Loads.Word(v8 + 60u);
                ctx.R0 = v9;
                UInt32 v10 = v9;
                // The left shift by 21 and then the right shift by 31 isolate bit 10, the visible
                // bit. Z set means the bit is clear, and control goes to L45, where every slot is
                // hidden.
                UInt32 v11 = v10 << 21;
                ctx.R1 = v11;
                UInt32 v12 = v11;
                UInt32 v13 = v12 >> 31;
                ctx.Z = v13 == 0u;
                ctx.R1 = v13;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710620u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710592u, 1, thumb: true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711302u, thumb: true);
                    goto L45;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710592u, 2, thumb: true)
                    + CPUTiming.FetchCycles(33710624u, 7, thumb: true);
                // R0 still holds the flags word loaded for the bit-10 test. Shifting left 27 and
                // then right 29 gives bits 2-4, and the shift by 4 turns that index into a 16-byte
                // record offset. Example: an index of 3 gives offset 48.
                UInt32 v14 = ctx.R0;
                UInt32 v15 = v14 << 27;
                ctx.R0 = v15;
                UInt32 v16 = v15;
                UInt32 v17 = v16 >> 29;
                ctx.R0 = v17;
                UInt32 v18 = v17;
                UInt32 v19 = v18 << 4;
                ctx.R1 = v19;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33711340u);
                // The record table address is a constant. ReadWordCycles charges for reading it
                // from the word at the given address.
                ctx.R0 = 34492776u;
                ctx.R2 = 0u;
                UInt32 v21 = ctx.R0;
                // The bits 2-4 index selects a 16-byte record, and its signed halfword at +0 is
                // the base tile id. The addresses read at L32 and L36 lie 4, 8 and 12 bytes past
                // this one, so every lookup reads the same record.
                UInt32 v22 = (UInt32)Loads.SignedHalfword(v21 + v19);
                ctx.R0 = v22;
                // R2 = 0 is the fill index and R1 = R2 - 1 = -1 is the fill value. R4 = sp+68 is
                // the start of the tile list. After the fill it serves as the write pointer, and
                // every later tile write advances it by 4.
                UInt32 v23 = ctx.R2;
                UInt32 v24 = v23 - 1u;
                ctx.R1 = v24;
                UInt32 v25 = ctx.R13;
                ctx.R4 = v25 + 68u;
                Memory.Write32(v25 + 40u, v22);
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710624u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 33710638u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33710638u);
                // The store address is computed from R2 before R2 is raised, so the first store
                // goes to sp+68 and the thirteenth to sp+116.
                UInt32 v26 = ctx.R2;
                UInt32 v27 = v26 << 2;
                ctx.R0 = v27;
                UInt32 v28 = v26 + 1u;
                ctx.R2 = v28;
                UInt32 v29 = ctx.R4;
                UInt32 v30 = ctx.R1;
                // Every tile entry starts as -1 (0xFFFFFFFF). Mode 0 padding only skips entries,
                // and unused tail entries are never written, so both rely on this fill to read
                // back as -1 and hide their slot. 13 words end exactly at sp+120, where the cell
                // bytes begin.
                Memory.Write32(v29 + v27, v30);
                UInt32 v31 = v28;
                UInt32 v32 = 13u;
                UInt32 v33 = v31 - v32;
                // N != V after R2 - 13 is a signed less-than. The loop repeats while the raised R2
                // is below 13, which gives 13 stores for R2 = 0..12.
                ctx.N = (Int32)v33 < 0;
                ctx.V = (Int32)((v31 ^ v32) & (v31 ^ v33)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710638u, thumb: true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33710624u, 4, thumb: true);
                // The flags are reloaded because the fill loop reused R0. When bit 16 is clear, R0
                // keeps them into L2, where bits 17-20 are taken from it.
                UInt32 v34 = ctx.R5;
                UInt32 v35 = Loads.Word(v34 + 60u);
                ctx.R0 = v35;
                UInt32 v36 = v35;
                UInt32 v37 = v36 << 15;
                ctx.R1 = v37;
                UInt32 v38 = v37;
                UInt32 v39 = v38 >> 31;
                ctx.Z = v39 == 0u;
                ctx.R1 = v39;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710666u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710656u, 5, thumb: true);
                    ctx.R1 = 18u;
                    UInt32 v40 = ctx.R13;
                    ctx.R0 = v40 + 120u;
                    // R6 holds the cell count from here until L28. This path sets it to 1 for the
                    // single cell.
                    ctx.R6 = 1u;
                    UInt32 v41 = ctx.R0;
                    UInt32 v42 = ctx.R1;
                    // Bit 16 replaces the whole value with one cell of 18 and skips the sign,
                    // clamp and digit steps.
                    Memory.Write8(v41, (byte)v42);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710824u, thumb: true);
                    goto L17;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710656u, 6, thumb: true);
                UInt32 v43 = ctx.R5;
                // The value at +52 is copied to sp+44, which the negate, clamp and digit steps
                // read and rewrite. The object's own copy is never written by this routine.
                UInt32 v44 = Loads.Word(v43 + 52u);
                ctx.R1 = v44;
                UInt32 v45 = ctx.R0;
                // R0 becomes bits 17-20, the width, and is used here only to pick the clamp limit.
                // The padding steps at L22 and L27 read the field again from the flags, so the
                // one-cell cut for a negative value does not shrink the padding. By then the sign
                // cell is already counted in R6.
                UInt32 v46 = v45 << 11;
                ctx.R0 = v46;
                UInt32 v47 = v46;
                UInt32 v48 = v47 >> 28;
                ctx.R0 = v48;
                UInt32 v49 = ctx.R13;
                Memory.Write32(v49 + 44u, v44);
                UInt32 v50 = v44;
                UInt32 v51 = 0u;
                UInt32 v52 = v50 - v51;
                ctx.N = (Int32)v52 < 0;
                ctx.V = (Int32)((v50 ^ v51) & (v50 ^ v52)) < 0;
                // N == V after value - 0 is a signed greater-or-equal. Zero and positive values
                // take L3 and set the flag to 0, and only a negative value sets it to 1.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710682u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710656u, 2, thumb: true);
                    ctx.R1 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710684u, thumb: true);
                    goto L4;
                }
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710656u, 1, thumb: true);
                ctx.R1 = 0u;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710656u, 2, thumb: true)
                    + CPUTiming.FetchCycles(33710688u, 2, thumb: true);
                UInt32 v53 = ctx.R13;
                UInt32 v54 = ctx.R1;
                // The sign flag is stored to sp+32 and loaded straight back to set Z. L12 reads
                // the stored copy after the FUN_020185E8 calls have replaced R0 and R1.
                Memory.Write32(v53 + 32u, v54);
                UInt32 v55 = Loads.Word(v53 + 32u);
                ctx.R1 = v55;
                UInt32 v56 = v55;
                ctx.Z = v56 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710704u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710688u, 6, thumb: true);
                    ctx.R2 = 0u;
                    UInt32 v57 = ctx.R13;
                    UInt32 v58 = Loads.Word(v57 + 44u);
                    ctx.R1 = v58;
                    UInt32 v59 = ctx.R2;
                    ctx.R2 = ~v59;
                    // Multiplying by ~0 (that is -1) negates the value, and the width drops by one
                    // to leave a cell for the sign. Example: width 3 and value -42 give sp+44 = 42
                    // and width 2.
                    UInt32 v60 = v58 * ctx.R2;
                    ctx.R2 = v60;
                    ctx.R0 = ctx.R0 - 1u;
                    Memory.Write32(v57 + 44u, v60);
                }
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710688u, 6, thumb: true);
                // The width, after any cut for the sign, times 4 indexes a word table at 34482916.
                // L9 indexes the same address by cell position.
                UInt32 v61 = ctx.R0;
                UInt32 v62 = v61 << 2;
                ctx.R1 = v62;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33711344u);
                ctx.R0 = 34482916u;
                UInt32 v63 = ctx.R0;
                // The limit is read from the word table indexed by width. Any value at or above it
                // (signed compare) becomes limit-1; for example, an entry of 1000 turns 1234 into
                // 999. A negative value was already made positive above.
                UInt32 v64 = Loads.Word(v63 + v62);
                ctx.R1 = v64;
                UInt32 v65 = ctx.R13;
                UInt32 v66 = Loads.Word(v65 + 44u);
                ctx.R0 = v66;
                UInt32 v67 = v66;
                UInt32 v68 = v64;
                UInt32 v69 = v67 - v68;
                ctx.N = (Int32)v69 < 0;
                ctx.V = (Int32)((v67 ^ v68) & (v67 ^ v69)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710720u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710688u, 2, thumb: true);
                    UInt32 v70 = v64 - 1u;
                    ctx.R0 = v70;
                    Memory.Write32(v65 + 44u, v70);
                }
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710720u, 3, thumb: true);
                UInt32 v71 = ctx.R13;
                // sp+44 is reloaded because the clamp may have just rewritten it. A zero result
                // here takes the single-cell path below instead of the digit loop.
                UInt32 v72 = Loads.Word(v71 + 44u);
                ctx.R0 = v72;
                UInt32 v73 = v72;
                ctx.Z = v73 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710750u, thumb: true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33710720u, 5, thumb: true);
                // R2 = 1 makes the fill below start at cell 1, and R1 = R2 - 2 = -1 is the fill
                // byte. It is stored as 0xFF and reads back as -1 through the signed byte loads at
                // L18, L19 and L30.
                ctx.R1 = 0u;
                UInt32 v74 = ctx.R13;
                ctx.R0 = v74 + 120u;
                ctx.R2 = 1u;
                UInt32 v75 = ctx.R0;
                UInt32 v76 = ctx.R1;
                // A zero value is shown as a single cell of 0, and cells 1..9 are set to -1 by the
                // loop below. The digit loop is skipped and the cell count is 1.
                Memory.Write8(v75, (byte)v76);
                UInt32 v77 = ctx.R2;
                ctx.R1 = v77 - 2u;
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710720u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 33710736u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33710736u);
                UInt32 v78 = ctx.R13;
                UInt32 v80 = v78 + 120u;
                ctx.R0 = v80;
                UInt32 v81 = ctx.R2;
                UInt32 v82 = ctx.R1;
                // Each pass writes cell R2 and raises R2, and the loop stops when R2 reaches 10.
                // Only the ten bytes sp+120..129 are touched.
                Memory.Write8(v80 + v81, (byte)v82);
                UInt32 v83 = v81 + 1u;
                ctx.R2 = v83;
                UInt32 v84 = v83;
                UInt32 v85 = 10u;
                UInt32 v86 = v84 - v85;
                ctx.N = (Int32)v86 < 0;
                ctx.V = (Int32)((v84 ^ v85) & (v84 ^ v86)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710736u, thumb: true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33710720u, 2, thumb: true);
                ctx.R6 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710824u, thumb: true);
                goto L17;
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710720u, 1, thumb: true)
                    + CPUTiming.FetchCycles(33710752u, 2, thumb: true);
                // R6 counts the cells written and R7 is the cell position, and both start at 0.
                // The jump goes to the loop test at L16, which passes on the first visit because 0
                // < 10.
                ctx.R6 = 0u;
                ctx.R7 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710820u, thumb: true);
                goto L16;
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710752u, 6, thumb: true);
                Recomp.NoteBlock(ctx, 33710756u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33710756u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33711344u);
                ctx.R1 = 34482916u;
                // R2 = R7 * 4 indexes the word table by cell position. The N, Z and C values
                // stored here are the ones the shift sets, and no branch before the call reads
                // them.
                UInt32 v87 = ctx.R7;
                UInt32 v88 = v87 << 2;
                ctx.N = (Int32)v88 < 0;
                ctx.Z = v88 == 0u;
                ctx.C = (v87 & 0x40000000u) != 0u;
                ctx.R2 = v88;
                UInt32 v89 = ctx.R13;
                UInt32 v90 = ctx.R1;
                UInt32 v91 = Loads.Word(v89 + 44u);
                ctx.R0 = v91;
                UInt32 v92 = Loads.Word(v90 + v88);
                ctx.R1 = v92;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, thumb: false);
                // R14 is set to the return point with bit 0 set, which marks a Thumb return, while
                // the target is charged as ARM code (thumb: false). The address pushed with
                // PushActiveCall is the same one later passed to TryResumeAt.
                ctx.R14 = 33710769u;
                Recomp.PushActiveCall(33710768u);
                // Cell i is built from two calls. A zero R0 from the first call, made with the
                // value and the table word for position i, ends the digits. Otherwise the R1 left
                // by the second call, made with 10, is stored as the cell byte.
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                // If an unwind passes through this call and cannot resume here, the routine
                // returns at once without running the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710768u))
                    return;
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710752u, 2, thumb: true);
                // Only Z decides the branch, and C and V are set as a compare with 0 leaves them.
                // Example: if the first call returns 0 at position 2, the loop stops with two
                // cells and control goes to the sign check at L12 with R7 = 2.
                UInt32 v93 = ctx.R0;
                UInt32 v94 = 0u;
                UInt32 v95 = v93 - v94;
                ctx.Z = v95 == 0u;
                ctx.C = v93 >= v94;
                ctx.V = (Int32)((v93 ^ v94) & (v93 ^ v95)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710786u, thumb: true);
                    goto L12;
                }
                // R0 still holds the first call's nonzero result, and R1 becomes 10 for the second
                // call. Only N and Z are updated here.
                Scheduler.Cycles += CPUTiming.FetchCycles(33710752u, 3, thumb: true);
                UInt32 v96 = 10u;
                ctx.N = (Int32)v96 < 0;
                ctx.Z = v96 == 0u;
                ctx.R1 = v96;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, thumb: false);
                ctx.R14 = 33710779u;
                Recomp.PushActiveCall(33710778u);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710778u))
                    return;
            L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710752u, 3, thumb: true)
                    + CPUTiming.FetchCycles(33710784u, 1, thumb: true);
                // Only the low byte of R1 is stored, at sp+120 + R7. R7 is not raised here; the
                // jump to L15 does that, while R6 counts the new cell.
                UInt32 v97 = ctx.R13;
                UInt32 v99 = v97 + 120u;
                ctx.R0 = v99;
                UInt32 v100 = ctx.R7;
                UInt32 v101 = ctx.R1;
                Memory.Write8(v99 + v100, (byte)v101);
                UInt32 v102 = ctx.R6;
                ctx.R6 = v102 + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710818u, thumb: true);
                goto L15;
            L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710784u, 3, thumb: true);
                UInt32 v103 = ctx.R13;
                // L12 is reached only when a position gives a zero R0. The sign flag is read back
                // from sp+32 because the calls have overwritten the registers, and a zero flag
                // goes straight to the blank-fill test at L14.
                UInt32 v104 = Loads.Word(v103 + 32u);
                ctx.R0 = v104;
                UInt32 v105 = v104;
                ctx.Z = v105 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710814u, thumb: true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33710784u, 6, thumb: true);
                ctx.R1 = 10u;
                UInt32 v106 = ctx.R13;
                UInt32 v108 = v106 + 120u;
                ctx.R0 = v108;
                UInt32 v109 = ctx.R7;
                UInt32 v110 = ctx.R1;
                // A negative value puts cell 10 directly after the last digit and counts it as a
                // cell.
                Memory.Write8(v108 + v109, (byte)v110);
                // R7 moves past the sign cell so the blank fill at L13 starts right after it.
                // Example: after two digit cells, a negative value puts 10 in cell 2, R6 becomes 3
                // and cells 3 to 9 become -1.
                UInt32 v111 = v109 + 1u;
                ctx.R7 = v111;
                ctx.R6 = ctx.R6 + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710814u, thumb: true);
                goto L14;
            L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710784u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 33710804u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33710804u);
                ctx.R1 = 0u;
                UInt32 v112 = ctx.R1;
                ctx.R1 = ~v112;
                UInt32 v113 = ctx.R13;
                UInt32 v115 = v113 + 120u;
                ctx.R0 = v115;
                UInt32 v116 = ctx.R7;
                UInt32 v117 = ctx.R1;
                // The rest of the cells become -1. The loop leaves R7 at 10, and the increment at
                // L15 pushes it past 10, so the test at L16 also ends the digit loop.
                Memory.Write8(v115 + v116, (byte)v117);
                UInt32 v118 = v116 + 1u;
                ctx.R7 = v118;
            L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710784u, 1, thumb: true)
                    + CPUTiming.FetchCycles(33710816u, 1, thumb: true);
                // If R7 is already 10, the blank fill is skipped and control falls into L15.
                UInt32 v119 = ctx.R7;
                UInt32 v120 = v119;
                UInt32 v121 = 10u;
                UInt32 v122 = v120 - v121;
                ctx.N = (Int32)v122 < 0;
                ctx.V = (Int32)((v120 ^ v121) & (v120 ^ v122)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710804u, thumb: true);
                    goto L13;
                }
            L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710816u, 1, thumb: true);
                // L15 serves two paths. After a digit from L11 it moves R7 to the next position,
                // and after the blank fill it moves R7 from 10 to 11.
                ctx.R7 = ctx.R7 + 1u;
            L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710816u, 2, thumb: true);
                UInt32 v123 = ctx.R7;
                UInt32 v124 = v123;
                UInt32 v125 = 10u;
                UInt32 v126 = v124 - v125;
                ctx.N = (Int32)v126 < 0;
                ctx.V = (Int32)((v124 ^ v125) & (v124 ^ v126)) < 0;
                // The digit loop runs while R7 < 10 (signed). If all ten positions give digits,
                // the loop ends here without reaching L12, so no sign cell is added and no cell is
                // blank-filled.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710756u, thumb: true);
                    goto L9;
                }
            L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710816u, 5, thumb: true);
                // The flags are reloaded because the digit calls replaced R0. R2 = sp+120 is the
                // cell base that the bit-13 checks and the emit loop index from, and it stays in
                // R2 until L32.
                UInt32 v127 = ctx.R5;
                UInt32 v128 = Loads.Word(v127 + 60u);
                UInt32 v129 = v128;
                UInt32 v130 = v129 << 19;
                UInt32 v131 = ctx.R13;
                ctx.R2 = v131 + 120u;
                UInt32 v132 = v130;
                ctx.R0 = v132;
                UInt32 v133 = v132;
                UInt32 v134 = v133 >> 30;
                ctx.Z = v134 == 0u;
                ctx.R1 = v134;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710842u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710816u, 4, thumb: true);
                    UInt32 v135 = ctx.R13;
                    UInt32 v136 = Loads.Word(v135 + 40u);
                    ctx.R0 = v136;
                    UInt32 v137 = v136;
                    UInt32 v138 = v137 + 10u;
                    UInt32 v139 = v138;
                    UInt32 v140 = ctx.R1;
                    UInt32 v141 = v139 + v140;
                    ctx.R0 = v141;
                    UInt32 v142 = v141;
                    UInt32 v143 = ctx.R4;
                    // When bits 11-12 are nonzero, a leading tile base+10+field comes first.
                    // Example: base 100 and field 2 give 102. A field of 3 gives base+13, the same
                    // id as the separator, so it also gets the narrower step at L41.
                    Memory.Write32(v143, v142);
                    ctx.R4 = v143 + 4u;
                }
            L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710816u, 3, thumb: true)
                    + CPUTiming.FetchCycles(33710848u, 1, thumb: true);
                // Bit 13 is isolated with a shift left by 18 and right by 31. When it is clear,
                // control skips both padding checks and the sign step and goes to the alignment
                // modes at L21.
                UInt32 v144 = ctx.R5;
                UInt32 v145 = Loads.Word(v144 + 60u);
                UInt32 v146 = v145;
                UInt32 v147 = v146 << 18;
                ctx.R0 = v147;
                UInt32 v148 = v147;
                UInt32 v149 = v148 >> 31;
                ctx.Z = v149 == 0u;
                ctx.R0 = v149;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710902u, thumb: true);
                    goto L21;
                }
                // Example: value 5 with one cell gives cells 5, 0, 0 and a count of 3. The emit
                // loop then writes cell 2, the separator, cell 1 and cell 0, as base+0, base+13,
                // base+0 and base+5.
                Scheduler.Cycles += CPUTiming.FetchCycles(33710848u, 6, thumb: true);
                ctx.R1 = 2u;
                UInt32 v151 = ctx.R2;
                UInt32 v152 = ctx.R1;
                UInt32 v153 = v151 + v152;
                UInt32 v154 = Memory.Read8(v153);
                UInt32 v155 = (UInt32)(sbyte)v154;
                ctx.R0 = v155;
                // R1 = 2 - 3 = -1 is the blank value that cell 2 is tested against, and R3 = 0
                // records that no padding has happened yet.
                UInt32 v156 = v152 - 3u;
                ctx.R1 = v156;
                ctx.R3 = 0u;
                UInt32 v157 = v155 - v156;
                ctx.Z = v157 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710868u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710848u, 3, thumb: true);
                    UInt32 v158 = ctx.R2;
                    UInt32 v159 = ctx.R3;
                    UInt32 v160 = v158 + 2u;
                    // Bit 13 pads to at least three cells, filling a blank cell 2 and then cell 1
                    // with 0 and raising the count for each. R3 records that padding happened.
                    Memory.Write8(v160, (byte)v159);
                    UInt32 v161 = ctx.R6;
                    UInt32 v162 = v161 + 1u;
                    ctx.R6 = v162;
                    ctx.R3 = 1u;
                }
            L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710848u, 5, thumb: true);
                // R7 is reused as the index 1 here, and R0 = R7 - 2 = -1 is the blank value. R7
                // gets its next real value, the separator id, at L28.
                ctx.R7 = 1u;
                UInt32 v164 = ctx.R2;
                UInt32 v165 = ctx.R7;
                UInt32 v166 = v164 + v165;
                UInt32 v167 = Memory.Read8(v166);
                UInt32 v168 = (UInt32)(sbyte)v167;
                ctx.R1 = v168;
                UInt32 v169 = v165 - 2u;
                ctx.R0 = v169;
                UInt32 v170 = v168 - v169;
                ctx.Z = v170 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710886u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710848u, 1, thumb: true)
                        + CPUTiming.FetchCycles(33710880u, 3, thumb: true);
                    ctx.R0 = 0u;
                    UInt32 v171 = ctx.R6;
                    UInt32 v172 = v171 + 1u;
                    ctx.R6 = v172;
                    UInt32 v174 = ctx.R0;
                    UInt32 v175 = ctx.R2;
                    Memory.Write8(v175 + 1u, (byte)v174);
                    // R3 takes R7's value of 1, so L20 sees padding even when cell 2 was already
                    // filled and only cell 1 was blank.
                    ctx.R3 = ctx.R7;
                }
            L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710880u, 2, thumb: true);
                // With no padding write the sign step is skipped, and a negative value keeps only
                // the sign cell placed at L12.
                UInt32 v178 = ctx.R3;
                ctx.Z = v178 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710902u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710880u, 3, thumb: true);
                    UInt32 v179 = ctx.R5;
                    UInt32 v180 = Loads.Word(v179 + 52u);
                    ctx.R0 = v180;
                    UInt32 v181 = v180;
                    UInt32 v182 = 0u;
                    UInt32 v183 = v181 - v182;
                    ctx.N = (Int32)v183 < 0;
                    ctx.V = (Int32)((v181 ^ v182) & (v181 ^ v183)) < 0;
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33710902u, thumb: true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33710880u, 3, thumb: true);
                        ctx.R0 = 10u;
                        UInt32 v186 = ctx.R0;
                        UInt32 v187 = ctx.R2;
                        // The sign is rechecked from +52 because sp+44 now holds the magnitude.
                        // After padding, cell 3 becomes 10 and is counted.
                        Memory.Write8(v187 + 3u, (byte)v186);
                        UInt32 v189 = ctx.R6;
                        UInt32 v190 = v189 + 1u;
                        ctx.R6 = v190;
                    }
                }
            L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710880u, 4, thumb: true);
                UInt32 v191 = ctx.R5;
                // The flags are reloaded, and when the mode is 0, R0 still holds them at L22 for
                // the width extract. Any leading tile from L17 is already in the list, so the
                // padding of modes 0 and 1 falls between it and the cells.
                UInt32 v192 = Loads.Word(v191 + 60u);
                ctx.R0 = v192;
                UInt32 v193 = v192;
                UInt32 v194 = v193 << 30;
                ctx.R1 = v194;
                UInt32 v195 = v194;
                UInt32 v196 = v195 >> 30;
                ctx.Z = v196 == 0u;
                ctx.R1 = v196;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710916u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710880u, 1, thumb: true)
                        + CPUTiming.FetchCycles(33710912u, 1, thumb: true);
                    UInt32 v198 = ctx.R1;
                    UInt32 v199 = v198 - 1u;
                    ctx.Z = v199 == 0u;
                    // Mode 1 pads with base tiles, modes 2 and 3 add no padding, and mode 0 falls
                    // through to L22.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33710934u, thumb: true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710912u, 1, thumb: true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710954u, thumb: true);
                    goto L28;
                }
            L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710912u, 4, thumb: true);
                // R1 starts at the cell count and counts up, which leaves R6 unchanged for the
                // emit loop. R0 is the width taken from bits 17-20 of the flags still in R0.
                UInt32 v202 = ctx.R0;
                UInt32 v203 = v202 << 11;
                ctx.R0 = v203;
                UInt32 v204 = ctx.R6;
                ctx.R1 = v204;
                UInt32 v205 = v203;
                UInt32 v206 = v205 >> 28;
                ctx.R0 = v206;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710928u, thumb: true);
                goto L24;
            L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710912u, 2, thumb: true);
                Recomp.NoteBlock(ctx, 33710924u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33710924u);
                UInt32 v207 = ctx.R4;
                // Mode 0 only moves the write pointer ahead by (width - cells) entries. Those
                // entries keep their -1 and end up as hidden slots. Example: width 5 and 3 cells
                // leave 2 hidden slots. There is no padding when the cell count is already at or
                // above the width.
                ctx.R4 = v207 + 4u;
                UInt32 v208 = ctx.R1;
                ctx.R1 = v208 + 1u;
            L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710912u, 2, thumb: true);
                UInt32 v209 = ctx.R1;
                UInt32 v210 = v209;
                UInt32 v211 = ctx.R0;
                // The compare is unsigned, with carry set meaning R1 >= width, so a width of 0
                // never pads.
                ctx.C = v210 >= v211;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710924u, thumb: true);
                    goto L23;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33710912u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33710954u, thumb: true);
                goto L28;
            L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710912u, 2, thumb: true);
                // R0 starts at the cell count, and R6 is not raised, so after the base tiles the
                // emit loop still writes only the real cells. Example: width 4 with 2 cells writes
                // two base tiles and then the two cells.
                UInt32 v212 = ctx.R6;
                ctx.R0 = v212;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710944u, thumb: true);
                goto L27;
            L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710912u, 3, thumb: true);
                Recomp.NoteBlock(ctx, 33710938u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33710938u);
                UInt32 v213 = ctx.R13;
                UInt32 v214 = Loads.Word(v213 + 40u);
                ctx.R1 = v214;
                UInt32 v215 = ctx.R0;
                UInt32 v216 = v215 + 1u;
                ctx.R0 = v216;
                UInt32 v217 = ctx.R4;
                UInt32 v218 = ctx.R1;
                // Mode 1 writes the base tile (the id that cell value 0 maps to) until the cell
                // count reaches the width.
                Memory.Write32(v217, v218);
                UInt32 v219 = v217 + 4u;
                ctx.R4 = v219;
            L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710944u, 5, thumb: true);
                // The width is read again from the flags on every pass because R1 is overwritten
                // with the base tile in L26. The unsigned compare stops once R0 reaches it.
                UInt32 v220 = ctx.R5;
                UInt32 v221 = Loads.Word(v220 + 60u);
                UInt32 v222 = v221;
                UInt32 v223 = v222 << 11;
                ctx.R1 = v223;
                UInt32 v224 = v223;
                UInt32 v225 = v224 >> 28;
                ctx.R1 = v225;
                UInt32 v226 = ctx.R0;
                UInt32 v227 = v226;
                UInt32 v228 = ctx.R1;
                ctx.C = v227 >= v228;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710938u, thumb: true);
                    goto L26;
                }
            L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710944u, 4, thumb: true);
                // sp+40 still holds the base tile id here. Example: cells 7 and 3 with base 100
                // and a count of 2 emit 103 first, then 107.
                UInt32 v229 = ctx.R13;
                UInt32 v230 = Loads.Word(v229 + 40u);
                UInt32 v231 = v230;
                ctx.R7 = v231;
                UInt32 v232 = ctx.R6;
                UInt32 v233 = v232 - 1u;
                ctx.R3 = v233;
                UInt32 v234 = v231;
                UInt32 v235 = v234 + 13u;
                // base+13 is the separator tile. R3 walks the cells from R6-1 down to 0, so the
                // highest cell index, where the sign cell lands, is emitted first.
                ctx.R7 = v235;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710986u, thumb: true);
                goto L31;
            L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710944u, 4, thumb: true);
                Recomp.NoteBlock(ctx, 33710962u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33710962u);
                // Bit 13 is taken from the flags again for each cell. When it is clear, the check
                // for index 1 is skipped.
                UInt32 v236 = ctx.R5;
                UInt32 v237 = Loads.Word(v236 + 60u);
                UInt32 v238 = v237;
                UInt32 v239 = v238 << 18;
                ctx.R0 = v239;
                UInt32 v240 = v239;
                UInt32 v241 = v240 >> 31;
                ctx.Z = v241 == 0u;
                ctx.R0 = v241;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710976u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710944u, 2, thumb: true);
                    UInt32 v242 = ctx.R3;
                    UInt32 v243 = v242 - 1u;
                    ctx.Z = v243 == 0u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33710976u, thumb: true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33710944u, 1, thumb: true);
                        UInt32 v244 = ctx.R4;
                        UInt32 v245 = ctx.R7;
                        // With bit 13 set, the separator is written just before cell 1, between
                        // cells 2 and 1.
                        Memory.Write32(v244, v245);
                        UInt32 v246 = v244 + 4u;
                        ctx.R4 = v246;
                    }
                }
            L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710976u, 5, thumb: true);
                UInt32 v247 = ctx.R13;
                UInt32 v248 = ctx.R3;
                UInt32 v249 = ctx.R2;
                UInt32 v250 = v248;
                UInt32 v251 = Memory.Read8(v249 + v250);
                UInt32 v252 = (UInt32)(sbyte)v251;
                ctx.R1 = v252;
                UInt32 v253 = Loads.Word(v247 + 40u);
                ctx.R0 = v253;
                // R3 is lowered before the tile id is stored, so the test at L31 sees the next
                // index.
                UInt32 v254 = v250 - 1u;
                ctx.R3 = v254;
                // Each tile id is the base plus the signed cell byte. Example: base 100 with cell
                // 7 gives 107, and with cell 10 gives 110.
                UInt32 v255 = v253 + v252;
                ctx.R0 = v255;
                UInt32 v257 = ctx.R4;
                UInt32 v258 = ctx.R0;
                Memory.Write32(v257, v258);
                UInt32 v259 = v257 + 4u;
                ctx.R4 = v259;
            L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(33710976u, 4, thumb: true);
                ctx.R0 = 0u;
                UInt32 v260 = ctx.R0;
                ctx.R0 = ~v260;
                UInt32 v261 = ctx.R3;
                UInt32 v262 = ctx.R0;
                UInt32 v263 = v261;
                UInt32 v264 = v262;
                UInt32 v265 = v263 - v264;
                ctx.N = (Int32)v265 < 0;
                ctx.Z = v265 == 0u;
                ctx.V = (Int32)((v263 ^ v264) & (v263 ^ v265)) < 0;
                // The loop runs while R3 > -1 (signed), so a cell count of 0 emits no cells.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33710962u, thumb: true);
                    goto L29;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33710976u, 4, thumb: true);
                // Bits 14-15 come from a shift left by 16 and then right by 30. With a zero field
                // no trailing tile is written.
                UInt32 v266 = ctx.R5;
                UInt32 v267 = Loads.Word(v266 + 60u);
                UInt32 v268 = v267;
                UInt32 v269 = v268 << 16;
                ctx.R0 = v269;
                UInt32 v270 = v269;
                UInt32 v271 = v270 >> 30;
                ctx.Z = v271 == 0u;
                ctx.R1 = v271;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711010u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33710976u, 3, thumb: true)
                        + CPUTiming.FetchCycles(33711008u, 1, thumb: true);
                    UInt32 v272 = ctx.R13;
                    UInt32 v273 = Loads.Word(v272 + 40u);
                    ctx.R0 = v273;
                    UInt32 v274 = v273;
                    UInt32 v275 = v274 + 14u;
                    UInt32 v276 = v275;
                    UInt32 v277 = ctx.R1;
                    UInt32 v278 = v276 + v277;
                    ctx.R0 = v278;
                    UInt32 v279 = v278;
                    UInt32 v280 = ctx.R4;
                    // The trailing tile is base+14+field (bits 14-15). R4 is not advanced because
                    // nothing is written after it. A field of 2 gives base+16 and a field of 3
                    // gives base+17, which are the two ids L36 and L37 treat specially.
                    Memory.Write32(v280, v279);
                }
            L32:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711008u, 15, thumb: true)
                    + CPUTiming.FetchCycles(33711040u, 1, thumb: true);
                // R1 keeps the full flags word so the mode-3 branch can take the slot count from
                // it. R2 = bits 2-4 times 16 is the same record offset as at L0, read again from
                // the flags.
                UInt32 v281 = ctx.R5;
                UInt32 v282 = Loads.Word(v281 + 60u);
                ctx.R1 = v282;
                UInt32 v283 = v282;
                UInt32 v284 = v283 << 27;
                ctx.R0 = v284;
                UInt32 v285 = v284;
                UInt32 v286 = v285 >> 29;
                ctx.R0 = v286;
                UInt32 v287 = v286;
                UInt32 v288 = v287 << 4;
                ctx.R2 = v288;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33711348u);
                ctx.R0 = 34492788u;
                UInt32 v289 = ctx.R0;
                UInt32 v290 = v289 + v288;
                // The pitch is sign-extended, so a negative halfword makes the positions step
                // backward.
                UInt32 v291 = (UInt32)Loads.SignedHalfword(v290);
                ctx.R0 = v291;
                UInt32 v292 = ctx.R13;
                Memory.Write32(v292 + 52u, v291);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33711352u);
                ctx.R0 = 34492780u;
                UInt32 v293 = ctx.R0;
                // Both reads come from the same 16-byte record: the pitch is the halfword at +12
                // and sp+48 takes the word at +4.
                UInt32 v294 = Loads.Word(v293 + v288);
                ctx.R0 = v294;
                UInt32 v295 = ctx.R13;
                Memory.Write32(v295 + 48u, v294);
                ctx.R0 = ctx.R13 + 68u;
                UInt32 v296 = ctx.R13;
                UInt32 v297 = ctx.R0;
                // The placement pass reads tiles through this cursor, because R4 is reused to hold
                // the current tile id.
                Memory.Write32(v296 + 36u, v297);
                // R0 is the mode from bits 0-1 of the flags in R1. Only mode 3 adds the centring
                // offset, and modes 0 to 2 start at the halfword at +56 as it is.
                ctx.R0 = v282 << 30;
                ctx.R0 = ctx.R0 >> 30;
                UInt32 v298 = ctx.R0;
                UInt32 v299 = v298 - 3u;
                ctx.Z = v299 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711064u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33711040u, 11, thumb: true);
                    // R1 becomes bits 21-24, the slot count, from a shift left by 7 and then right
                    // by 28. R2 = slots - cells.
                    ctx.R1 = ctx.R1 << 7;
                    ctx.R1 = ctx.R1 >> 28;
                    UInt32 v300 = ctx.R6;
                    UInt32 v301 = ctx.R1;
                    UInt32 v302 = v301 - v300;
                    ctx.R2 = v302;
                    UInt32 v303 = ctx.R13;
                    UInt32 v304 = Loads.Word(v303 + 52u);
                    ctx.R1 = v304;
                    ctx.R0 = 56u;
                    UInt32 v305 = v304 * ctx.R2;
                    ctx.R2 = v305;
                    UInt32 v306 = v305;
                    UInt32 v307 = v306 + 1u;
                    ctx.R1 = v307;
                    // The start halfword at +56 is sign-extended before the offset is added, and
                    // the sum becomes the first position in R7.
                    UInt32 v308 = (UInt32)Loads.SignedHalfword(v281 + ctx.R0);
                    ctx.R0 = v308;
                    UInt32 v309 = v307;
                    UInt32 v310 = v309 >> 1;
                    ctx.R1 = v310;
                    UInt32 v311 = v308;
                    // Mode 3 centres the cells by moving the start along by half the unused slot
                    // width, rounded up. Example: 6 slots, 3 cells and pitch 10 give (10*3+1)>>1 =
                    // 15. Only cells count here, not leading, separator or trailing tiles. The
                    // shift is logical.
                    UInt32 v312 = v311 + v310;
                    ctx.R7 = v312;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711068u, thumb: true);
                    goto L34;
                }
            L33:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711040u, 2, thumb: true);
                // Modes 0, 1 and 2 take the start halfword at +56 unchanged as the first position.
                // Modes 0 and 1 move the cells along through their padding entries instead.
                UInt32 v313 = ctx.R5;
                ctx.R0 = 56u;
                UInt32 v314 = ctx.R0;
                UInt32 v315 = (UInt32)Loads.SignedHalfword(v313 + v314);
                ctx.R7 = v315;
            L34:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711040u, 2, thumb: true)
                    + CPUTiming.FetchCycles(33711072u, 14, thumb: true);
                UInt32 v316 = ctx.R13;
                UInt32 v317 = Loads.Word(v316 + 40u);
                ctx.R0 = v317;
                // R6 is reset to 0 and from here counts slots, not cells. sp+56 and sp+60 are each
                // first written with the base and then overwritten with base+16 and base+17, the
                // ids that L36 and L37 compare against.
                ctx.R6 = 0u;
                UInt32 v318 = ctx.R0;
                Memory.Write32(v316 + 56u, v318);
                UInt32 v319 = ctx.R0;
                UInt32 v320 = v319 + 16u;
                ctx.R0 = v320;
                UInt32 v321 = ctx.R13;
                UInt32 v322 = ctx.R0;
                Memory.Write32(v321 + 56u, v322);
                UInt32 v323 = Loads.Word(v321 + 40u);
                ctx.R0 = v323;
                UInt32 v324 = ctx.R0;
                Memory.Write32(v321 + 60u, v324);
                UInt32 v325 = ctx.R0;
                UInt32 v326 = v325 + 17u;
                ctx.R0 = v326;
                UInt32 v327 = ctx.R13;
                UInt32 v328 = ctx.R0;
                Memory.Write32(v327 + 60u, v328);
                UInt32 v329 = Loads.Word(v327 + 40u);
                ctx.R0 = v329;
                UInt32 v330 = ctx.R0;
                UInt32 v331 = v330 + 13u;
                ctx.R0 = v331;
                UInt32 v332 = ctx.R13;
                UInt32 v333 = ctx.R0;
                // From here on sp+40 holds base+13 (the separator id), not the base id. The tile
                // list already holds final ids, so the base is no longer needed, and the compare
                // at L41 reads sp+40 to give the separator the narrower step.
                Memory.Write32(v332 + 40u, v333);
                UInt32 v334 = Loads.Word(v332 + 52u);
                ctx.R0 = v334;
                UInt32 v335 = ctx.R0;
                UInt32 v336 = v335 - 2u;
                ctx.R0 = v336;
                UInt32 v337 = ctx.R13;
                UInt32 v338 = ctx.R0;
                // The separator advances the position by pitch-2 instead of pitch.
                Memory.Write32(v337 + 64u, v338);
                // The loop is entered at its test at L44. A slot count of 0 calls FUN_02026500 for
                // no slot and leaves every object as it was.
                Scheduler.Cycles += CPUTiming.JumpCycles(33711290u, thumb: true);
                goto L44;
            L35:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711072u, 2, thumb: true)
                    + CPUTiming.FetchCycles(33711104u, 6, thumb: true);
                Recomp.NoteBlock(ctx, 33711100u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33711100u);
                // The next entry is read through the cursor at sp+36, and the cursor moves on by
                // 4. Entries are consumed in list order whether a slot is hidden or placed. R4 now
                // holds the tile id.
                UInt32 v339 = ctx.R13;
                UInt32 v340 = Loads.Word(v339 + 36u);
                ctx.R0 = v340;
                UInt32 v341 = ctx.R0;
                UInt32 v342 = Loads.Word(v341);
                ctx.R4 = v342;
                UInt32 v343 = ctx.R0;
                UInt32 v344 = v343 + 4u;
                ctx.R0 = v344;
                UInt32 v345 = ctx.R13;
                UInt32 v346 = ctx.R0;
                Memory.Write32(v345 + 36u, v346);
                // -1 is built as ~0 and compared for equality, so only the exact fill value hides
                // a slot.
                ctx.R0 = 0u;
                UInt32 v347 = ctx.R0;
                ctx.R0 = ~v347;
                UInt32 v348 = ctx.R4;
                UInt32 v349 = ctx.R0;
                UInt32 v350 = v348 - v349;
                ctx.Z = v350 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711136u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33711104u, 10, thumb: true);
                    // R0 becomes the slot object pointer for index R6, the word at R5 + R6 * 4.
                    ctx.R0 = ctx.R6 << 2;
                    UInt32 v351 = ctx.R5;
                    UInt32 v352 = ctx.R0;
                    UInt32 v353 = Loads.Word(v351 + v352);
                    ctx.R0 = v353;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33711356u);
                    ctx.R1 = 4294966527u;
                    UInt32 v354 = ctx.R0;
                    UInt32 v355 = Loads.Word(v354);
                    UInt32 v356 = v355;
                    UInt32 v357 = ctx.R1;
                    UInt32 v358 = v356 & v357;
                    ctx.R2 = v358;
                    ctx.R1 = 2u;
                    UInt32 v359 = ctx.R1;
                    UInt32 v360 = v359 << 8;
                    ctx.R1 = v360;
                    UInt32 v361 = ctx.R2;
                    UInt32 v362 = v360 | v361;
                    ctx.R1 = v362;
                    UInt32 v363 = ctx.R0;
                    // A -1 entry hides its slot object. The object's first word keeps only the
                    // bits the mask allows, then 2<<8 is ORed in. The position still advances at
                    // L41, so later tiles keep their places.
                    Memory.Write32(v363, v362);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711274u, thumb: true);
                    goto L41;
                }
            L36:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711136u, 3, thumb: true);
                UInt32 v364 = ctx.R13;
                UInt32 v365 = Loads.Word(v364 + 56u);
                ctx.R0 = v365;
                UInt32 v366 = ctx.R4;
                UInt32 v367 = v365;
                UInt32 v368 = v366 - v367;
                // A tile equal to base+16 clears arguments 0..2 and takes the record word at +8.
                // It is placed at the current position with no offset.
                ctx.Z = v368 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711166u, thumb: true);
                }
                else
                {
                    // The three zeroed words are stack arguments 0..2 of FUN_02026500, and each of
                    // the three placement paths clears them before the call.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33711136u, 12, thumb: true);
                    ctx.R0 = 0u;
                    UInt32 v369 = ctx.R0;
                    UInt32 v370 = ctx.R13 + 0u;
                    Memory.Write32(v370, v369);
                    Memory.Write32(v370 + 4u, v369);
                    Memory.Write32(v370 + 8u, v369);
                    UInt32 v371 = ctx.R5;
                    UInt32 v372 = Loads.Word(v371 + 60u);
                    UInt32 v373 = v372;
                    UInt32 v374 = v373 << 27;
                    ctx.R0 = v374;
                    UInt32 v375 = v374;
                    UInt32 v376 = v375 >> 29;
                    ctx.R0 = v376;
                    UInt32 v377 = v376;
                    UInt32 v378 = v377 << 4;
                    ctx.R1 = v378;
                    // The record offset is rebuilt from bits 2-4 of the flags. R0 takes the
                    // record's word at +8 for L39 to store as stack argument 4 at sp+12.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33711340u);
                    ctx.R0 = 34492776u;
                    UInt32 v379 = ctx.R0;
                    UInt32 v380 = v379 + v378;
                    UInt32 v381 = v380 + 8u;
                    UInt32 v382 = Loads.Word(v381);
                    ctx.R0 = v382;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711234u, thumb: true);
                    goto L39;
                }
            L37:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711136u, 1, thumb: true)
                    + CPUTiming.FetchCycles(33711168u, 2, thumb: true);
                // sp+60 holds base+17, set at L34. The compare is signed, so N != V means the tile
                // id is below base+17, and such a tile takes the ordinary path at L38.
                UInt32 v383 = ctx.R13;
                UInt32 v384 = Loads.Word(v383 + 60u);
                ctx.R0 = v384;
                UInt32 v385 = ctx.R4;
                UInt32 v386 = v385;
                UInt32 v387 = v384;
                UInt32 v388 = v386 - v387;
                ctx.N = (Int32)v388 < 0;
                ctx.V = (Int32)((v386 ^ v387) & (v386 ^ v388)) < 0;
                // Tiles at or above base+17 (signed), including a fixed cell of 18, use the record
                // word at +8 and are placed 8 units further along than the current position.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711224u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33711168u, 14, thumb: true)
                        + CPUTiming.FetchCycles(33711200u, 12, thumb: true);
                    // This path repeats the argument writes of L39 inline, with R1 = position + 8
                    // instead of position + 0, and then joins at L40. R7 itself is not raised by
                    // the 8. Example: at position 40 the tile is placed at 48, and with pitch 10
                    // the next slot still starts from 50.
                    ctx.R0 = 0u;
                    UInt32 v389 = ctx.R0;
                    UInt32 v390 = ctx.R13 + 0u;
                    Memory.Write32(v390, v389);
                    Memory.Write32(v390 + 4u, v389);
                    Memory.Write32(v390 + 8u, v389);
                    UInt32 v391 = ctx.R5;
                    UInt32 v392 = Loads.Word(v391 + 60u);
                    UInt32 v393 = v392;
                    UInt32 v394 = v393 << 27;
                    ctx.R0 = v394;
                    UInt32 v395 = v394;
                    UInt32 v396 = v395 >> 29;
                    ctx.R0 = v396;
                    UInt32 v397 = v396;
                    UInt32 v398 = v397 << 4;
                    ctx.R1 = v398;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33711340u);
                    ctx.R0 = 34492776u;
                    UInt32 v399 = ctx.R0;
                    UInt32 v400 = v399 + v398;
                    UInt32 v401 = v400 + 8u;
                    UInt32 v402 = Loads.Word(v401);
                    UInt32 v403 = v402;
                    UInt32 v404 = ctx.R7;
                    UInt32 v405 = v404;
                    ctx.R1 = v405;
                    UInt32 v406 = ctx.R13;
                    Memory.Write32(v406 + 12u, v403);
                    UInt32 v407 = 0u;
                    ctx.R0 = v407;
                    Memory.Write32(v406 + 16u, v407);
                    UInt32 v408 = ctx.R4;
                    UInt32 v409 = v408;
                    Memory.Write32(v406 + 20u, v409);
                    UInt32 v410 = ctx.R5;
                    UInt32 v411 = Loads.Word(v410 + 60u);
                    UInt32 v416 = ctx.R1;
                    UInt32 v417 = 8u;
                    UInt32 v418 = v416 + v417;
                    ctx.V = (Int32)((v416 ^ v418) & (v417 ^ v418)) < 0;
                    ctx.R1 = v418;
                    UInt32 v412 = v411;
                    UInt32 v413 = v412 << 22;
                    ctx.R0 = v413;
                    UInt32 v414 = v413;
                    UInt32 v415 = v414 >> 29;
                    ctx.R0 = v415;
                    UInt32 v419 = v415;
                    Memory.Write32(v406 + 24u, v419);
                    UInt32 v420 = 0u;
                    ctx.R0 = v420;
                    Memory.Write32(v406 + 28u, v420);
                    UInt32 v421 = ctx.R6;
                    UInt32 v422 = v421 << 2;
                    ctx.R0 = v422;
                    UInt32 v423 = ctx.R5;
                    UInt32 v424 = ctx.R0;
                    UInt32 v425 = Loads.Word(v423 + v424);
                    ctx.R0 = v425;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711260u, thumb: true);
                    goto L40;
                }
            L38:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711200u, 4, thumb: true)
                    + CPUTiming.FetchCycles(33711232u, 1, thumb: true);
                UInt32 v426 = 0u;
                UInt32 v427 = ctx.R13 + 0u;
                Memory.Write32(v427, v426);
                Memory.Write32(v427 + 4u, v426);
                Memory.Write32(v427 + 8u, v426);
                UInt32 v428 = ctx.R13;
                // All other tiles use the record word at +4 stored earlier at sp+48.
                UInt32 v429 = Loads.Word(v428 + 48u);
                ctx.R0 = v429;
            L39:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711232u, 13, thumb: true);
                UInt32 v430 = ctx.R13;
                UInt32 v431 = ctx.R0;
                Memory.Write32(v430 + 12u, v431);
                UInt32 v432 = 0u;
                ctx.R0 = v432;
                Memory.Write32(v430 + 16u, v432);
                UInt32 v433 = ctx.R4;
                UInt32 v434 = v433;
                Memory.Write32(v430 + 20u, v434);
                UInt32 v435 = ctx.R5;
                UInt32 v436 = Loads.Word(v435 + 60u);
                // R1 = R7 + 0 passes the current position unchanged for base+16 and for ordinary
                // tiles. The V flag is set as an add would leave it.
                UInt32 v441 = ctx.R7;
                UInt32 v442 = 0u;
                UInt32 v443 = v441 + v442;
                ctx.V = (Int32)((v441 ^ v443) & (v442 ^ v443)) < 0;
                ctx.R1 = v443;
                UInt32 v437 = v436;
                UInt32 v438 = v437 << 22;
                ctx.R0 = v438;
                UInt32 v439 = v438;
                UInt32 v440 = v439 >> 29;
                ctx.R0 = v440;
                UInt32 v444 = v440;
                // sp+12..28 are stack arguments 4..8 of FUN_02026500. They hold the record word,
                // 0, the tile id, the bits 7-9 field and 0. They have to be written before the
                // call because sp+0..31 is the outgoing argument block.
                Memory.Write32(v430 + 24u, v444);
                UInt32 v445 = 0u;
                ctx.R0 = v445;
                Memory.Write32(v430 + 28u, v445);
                // The slot object pointer for index R6 is loaded into R0 last because R0 carried
                // the field values stored just above.
                UInt32 v446 = ctx.R6;
                UInt32 v447 = v446 << 2;
                ctx.R0 = v447;
                UInt32 v448 = ctx.R5;
                UInt32 v449 = ctx.R0;
                UInt32 v450 = Loads.Word(v448 + v449);
                ctx.R0 = v450;
            L40:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711232u, 2, thumb: true)
                    + CPUTiming.FetchCycles(33711264u, 5, thumb: true);
                // R2 becomes the signed halfword at +58, and R3 becomes bits 5-6 from a shift left
                // by 25 and then right by 30. The C flag kept here is bit 29 of the shifted word,
                // the last bit a right shift by 30 moves out.
                ctx.R2 = 58u;
                UInt32 v451 = ctx.R5;
                UInt32 v452 = Loads.Word(v451 + 60u);
                UInt32 v453 = ctx.R2;
                UInt32 v454 = v452;
                UInt32 v455 = (UInt32)Loads.SignedHalfword(v451 + v453);
                ctx.R2 = v455;
                UInt32 v456 = v454 << 25;
                UInt32 v457 = v456 >> 30;
                ctx.N = (Int32)v457 < 0;
                ctx.Z = v457 == 0u;
                ctx.C = (v456 & 0x20000000u) != 0u;
                ctx.R3 = v457;
                Scheduler.Cycles += CPUTiming.JumpCycles(33711360u, thumb: true);
                // As for the digit calls, R14 holds the return point with bit 0 set. The same
                // address is pushed and later passed to TryResumeAt.
                ctx.R14 = 33711275u;
                Recomp.PushActiveCall(33711274u);
                // The call receives the slot object in R0, the position in R1, the halfword at +58
                // in R2 and the bits 5-6 field in R3.
                Funcs.FUN_02026500(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33711274u))
                    return;
            L41:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711264u, 3, thumb: true);
                // sp+40 now holds base+13 from L34, so this compares against the separator id.
                // Hidden entries also reach here, with R4 = -1. Example: pitch 10 and the tiles
                // digit, separator, digit from position 0 give positions 0, 10 and 18.
                UInt32 v458 = ctx.R13;
                UInt32 v459 = Loads.Word(v458 + 40u);
                ctx.R0 = v459;
                UInt32 v460 = ctx.R4;
                UInt32 v461 = ctx.R0;
                UInt32 v462 = v460 - v461;
                ctx.Z = v462 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711284u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33711264u, 2, thumb: true);
                    // Separators step by the stored pitch-2 and every other entry, hidden ones
                    // included, steps by the full pitch.
                    ctx.R0 = Loads.Word(v458 + 64u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711286u, thumb: true);
                    goto L43;
                }
            L42:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711264u, 1, thumb: true);
                UInt32 v463 = ctx.R13;
                UInt32 v464 = Loads.Word(v463 + 52u);
                ctx.R0 = v464;
            L43:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711264u, 2, thumb: true);
                // R7 carries the running position and R6 the slot index to the next test, and both
                // are held in registers across the FUN_02026500 call.
                UInt32 v465 = ctx.R7;
                UInt32 v466 = ctx.R0;
                UInt32 v467 = v465 + v466;
                ctx.R7 = v467;
                UInt32 v468 = ctx.R6;
                ctx.R6 = v468 + 1u;
            L44:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711264u, 3, thumb: true)
                    + CPUTiming.FetchCycles(33711296u, 2, thumb: true);
                // The slot count is reread from bits 21-24. The compare is unsigned, with carry
                // clear meaning R6 < count. Example: a count of 4 places slots 0 to 3 and then
                // goes to L48, and list entries past the fourth are never read.
                UInt32 v469 = ctx.R5;
                UInt32 v470 = Loads.Word(v469 + 60u);
                UInt32 v471 = v470;
                UInt32 v472 = v471 << 7;
                ctx.R0 = v472;
                UInt32 v473 = v472;
                UInt32 v474 = v473 >> 28;
                ctx.R0 = v474;
                UInt32 v475 = ctx.R6;
                UInt32 v476 = ctx.R0;
                UInt32 v477 = v475 - v476;
                ctx.N = (Int32)v477 < 0;
                ctx.Z = v477 == 0u;
                ctx.C = v475 >= v476;
                ctx.V = (Int32)((v475 ^ v476) & (v475 ^ v477)) < 0;
                // One tile is taken per slot until R6 reaches the slot count in bits 21-24. The
                // slot object for index i is the word at R5 + i*4.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711100u, thumb: true);
                    goto L35;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33711296u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33711336u, thumb: true);
                goto L48;
            L45:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711296u, 5, thumb: true);
                // R0 is the slot index from 0, R1 the mask and R2 = 2 << 8. Only R0 changes inside
                // the loop, so the same mask and bits go into every object's first word.
                ctx.R2 = 2u;
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33711356u);
                ctx.R1 = 4294966527u;
                UInt32 v478 = ctx.R2;
                UInt32 v479 = v478 << 8;
                ctx.R2 = v479;
                Scheduler.Cycles += CPUTiming.JumpCycles(33711326u, thumb: true);
                goto L47;
            L46:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711296u, 7, thumb: true);
                Recomp.NoteBlock(ctx, 33711312u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33711312u);
                // R3 first holds the byte offset R0 * 4 and then the masked word, and R4 holds the
                // slot object pointer. R0 is raised before the store, ready for the test at L47.
                UInt32 v480 = ctx.R0;
                UInt32 v481 = v480 << 2;
                ctx.R3 = v481;
                UInt32 v482 = ctx.R5;
                UInt32 v483 = ctx.R3;
                UInt32 v484 = Loads.Word(v482 + v483);
                ctx.R4 = v484;
                UInt32 v485 = ctx.R0;
                UInt32 v486 = v485 + 1u;
                ctx.R0 = v486;
                UInt32 v487 = ctx.R4;
                UInt32 v488 = Loads.Word(v487);
                UInt32 v489 = v488;
                UInt32 v490 = ctx.R1;
                UInt32 v491 = v489 & v490;
                ctx.R3 = v491;
                UInt32 v492 = ctx.R2;
                UInt32 v493 = v491 | v492;
                ctx.R3 = v493;
                UInt32 v494 = v487;
                UInt32 v495 = v493;
                // With bit 10 clear, every slot object gets the same masked write as a blank tile.
                // No tile list is built.
                Memory.Write32(v494, v495);
            L47:
                Scheduler.Cycles += CPUTiming.FetchCycles(33711296u, 1, thumb: true)
                    + CPUTiming.FetchCycles(33711328u, 4, thumb: true);
                // The slot count is read from bits 21-24 on each pass. With a count of 0, control
                // goes straight to the epilogue and no object is written.
                UInt32 v496 = ctx.R5;
                UInt32 v497 = Loads.Word(v496 + 60u);
                UInt32 v498 = v497;
                UInt32 v499 = v498 << 7;
                ctx.R3 = v499;
                UInt32 v500 = v499;
                UInt32 v501 = v500 >> 28;
                ctx.R3 = v501;
                UInt32 v502 = ctx.R0;
                UInt32 v503 = v502;
                UInt32 v504 = ctx.R3;
                UInt32 v505 = v504;
                UInt32 v506 = v503 - v505;
                ctx.N = (Int32)v506 < 0;
                ctx.Z = v506 == 0u;
                ctx.C = v503 >= v505;
                ctx.V = (Int32)((v503 ^ v505) & (v503 ^ v506)) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33711312u, thumb: true);
                    goto L46;
                }
            L48:
                do
                {
                    // Both the placement loop at L44 and the hide loop at L47 end here.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33711328u, 2, thumb: true);
                    UInt32 v507 = ctx.R13;
                    UInt32 v508 = v507 + 132u;
                    ctx.R13 = v508;
                    UInt32 v509 = v508 + 0u;
                    // R4-R7 and the return address are read back from the same offsets the
                    // prologue stored them at, after the 132-byte frame is released.
                    ctx.R4 = Memory.Read32(v509);
                    ctx.R5 = Memory.Read32(v509 + 4u);
                    ctx.R6 = Memory.Read32(v509 + 8u);
                    ctx.R7 = Memory.Read32(v509 + 12u);
                    UInt32 v510 = Memory.Read32(v509 + 16u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v509, 5, false);
                    ctx.R13 = v508 + 20u;
                    // The jump is charged for the popped address, in Thumb or ARM state according
                    // to its bit 0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(v510, (v510 & 1u) != 0u);
                    // A popped address equal to the guard is a normal return to the caller.
                    if ((v510 & ~1u) == guard)
                        goto L49;
                    // The switch has every label of the resume list at entry except L10 and L11,
                    // the points right after the two FUN_020185E8 calls, so a popped address
                    // cannot land on those two.
                    UInt32 v511 = v510 & ~1u;
                    // Any other popped address inside this routine resumes at its label.
                    switch (v511)
                    {
                    case 33710620u: goto L0;
                    case 33710638u: goto L1;
                    case 33710666u: goto L2;
                    case 33710682u: goto L3;
                    case 33710684u: goto L4;
                    case 33710704u: goto L5;
                    case 33710720u: goto L6;
                    case 33710736u: goto L7;
                    case 33710750u: goto L8;
                    case 33710756u: goto L9;
                    case 33710786u: goto L12;
                    case 33710804u: goto L13;
                    case 33710814u: goto L14;
                    case 33710818u: goto L15;
                    case 33710820u: goto L16;
                    case 33710824u: goto L17;
                    case 33710842u: goto L18;
                    case 33710868u: goto L19;
                    case 33710886u: goto L20;
                    case 33710902u: goto L21;
                    case 33710916u: goto L22;
                    case 33710924u: goto L23;
                    case 33710928u: goto L24;
                    case 33710934u: goto L25;
                    case 33710938u: goto L26;
                    case 33710944u: goto L27;
                    case 33710954u: goto L28;
                    case 33710962u: goto L29;
                    case 33710976u: goto L30;
                    case 33710986u: goto L31;
                    case 33711010u: goto L32;
                    case 33711064u: goto L33;
                    case 33711068u: goto L34;
                    case 33711100u: goto L35;
                    case 33711136u: goto L36;
                    case 33711166u: goto L37;
                    case 33711224u: goto L38;
                    case 33711234u: goto L39;
                    case 33711260u: goto L40;
                    case 33711274u: goto L41;
                    case 33711284u: goto L42;
                    case 33711286u: goto L43;
                    case 33711290u: goto L44;
                    case 33711302u: goto L45;
                    case 33711312u: goto L46;
                    case 33711326u: goto L47;
                    case 33711336u: goto L48;
                    // Unlisted addresses fall out of the switch to the span test below, which is
                    // unsigned. Addresses below 33710606 wrap to large values and count as
                    // outside, and the span ends just before 33711360, the address charged for the
                    // FUN_02026500 call.
                    default: break;
                    }
                    // Addresses inside this routine's span that have no label throw. Anything
                    // outside the span is treated as an indirect jump followed by a tail return to
                    // the guard.
                    if (v511 - 33710606u < 754u)
                        throw Recomp.JumpError("FUN_0202620C", 33711338u, v510);
                    // R14 is read before IndirectJump runs, and TailJump gets that saved copy
                    // together with the guard.
                    UInt32 v513 = ctx.R14;
                    UInt32 v514 = v513;
                    Recomp.IndirectJump(ctx, v510);
                    Recomp.TailJump(ctx, v514, guard);
                // The Thumb state bit (CPSR bit 5) is set from bit 0 of the return address before
                // returning.
                L49:
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v510 & 1u) << 5), 0xFF);
                }
                while (false);
            }
        }
    }
}
